// Stand-in for the System.Windows types of the Silverlight 5 runtime that src calls. Silverlight exists on no
// machine here; these hold only the members that src uses. Message boxes are printed and recorded by the plug-in.
using System;
using Silverlight;

namespace System.Windows
{
    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public object DataContext { get; set; }
    }

    public class Application
    {
        public UIElement RootVisual { get; set; }

        public event StartupEventHandler Startup;

        // The plug-in raises Startup once it has created the application.
        internal void OnStartup()
        {
            if (Startup != null)
            {
                Startup(this, new StartupEventArgs());
            }
        }
    }

    public delegate void StartupEventHandler(object sender, StartupEventArgs e);

    public class StartupEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class RoutedEventArgs : EventArgs
    {
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum MessageBoxButton
    {
        OK
    }

    public enum MessageBoxResult
    {
        OK = 1
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            Console.WriteLine("MessageBox: " + messageBoxText);
            Plugin.MessageBoxes.Add(messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
