// Stand-in for what the Silverlight XAML compiler generates from src/App.xaml, src/MainPage.xaml and
// src/PurchaseOreder.xaml: the partial classes with InitializeComponent and the named elements that code-behind
// uses, set as the XAML sets them. Nothing renders here.
namespace PurchaseOrder
{
    public partial class App : System.Windows.Application
    {
        public void InitializeComponent()
        {
        }
    }

    public partial class MainPage : System.Windows.Controls.UserControl
    {
        public void InitializeComponent()
        {
        }
    }

    public partial class PurchaseOreder : System.Windows.Controls.ChildWindow
    {
        internal System.Windows.Controls.DataGrid CreatedPurchaseOrder;

        public void InitializeComponent()
        {
            this.Title = "Purchase Orders";
            this.CreatedPurchaseOrder = new System.Windows.Controls.DataGrid();
            // The cell template's HyperlinkButton: Click="PurchseOrderOpenClick".
            this.CreatedPurchaseOrder.LinkClick += this.PurchseOrderOpenClick;
        }
    }
}
