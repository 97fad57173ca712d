/*
 * Loads the page's XAML, then makes a new ViewModel its data context.
 */
using System.Windows.Controls;


namespace PurchaseOrder
{
    public partial class MainPage : UserControl
    {
        public MainPage()
        {
            InitializeComponent();
            DataContext = new ViewModel();
        }
    }
}
