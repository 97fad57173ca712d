// Stand-in for the Silverlight 5 SDK controls that src calls (UserControl, ChildWindow, DataGrid). Nothing renders
// here: a shown child window is printed and recorded by the plug-in, and a grid holds its items and selection.
using System;
using System.Collections;
using Silverlight;

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement
    {
    }

    public class ChildWindow : FrameworkElement
    {
        public object Title { get; set; }

        public void Show()
        {
            Console.WriteLine("Window: " + Title);
            Plugin.Windows.Add(this);
        }
    }

    public class DataGrid : FrameworkElement
    {
        public IEnumerable ItemsSource { get; set; }

        public object SelectedItem { get; set; }

        // Stands for the Click of a HyperlinkButton in a cell template, as the view's XAML wires it.
        public event RoutedEventHandler LinkClick;

        public void ClickLink()
        {
            if (LinkClick != null)
            {
                LinkClick(this, new RoutedEventArgs());
            }
        }
    }
}
