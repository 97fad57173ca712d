// The host's part and no more: starts the stand-in CRM, loads the page with the query given on the command line,
// starts App in the stand-in plug-in and prints what the page shows once nothing is pending.
using System;
using System.Windows;
using CrmServer;
using Silverlight;

namespace PurchaseOrder.Example
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            using (OrganizationService crm = new OrganizationService())
            {
                Plugin.Load(args.Length > 0 ? args[0] : "", crm.Url);
                App app = Plugin.Start<App>();
                ViewModel viewModel = (ViewModel)((MainPage)app.RootVisual).DataContext;
                if (viewModel.IsValidating == Visibility.Visible)
                {
                    Console.WriteLine("Overlay: " + viewModel.TxtBlkLoadingText);
                }
            }
        }
    }
}
