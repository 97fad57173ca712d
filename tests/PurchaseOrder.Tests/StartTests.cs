/*
 * Starts the app twice against a fresh CRM, first with no licensing record and then with one
 * marked not valid. Both starts must end the same way: one message box with the expiry text, that
 * text in the loading label, and IsValidating left Visible.
 */
using System;
using System.Windows;
using CrmServer;
using PurchaseOrder.CrmService;
using Silverlight;
using Xunit;

// The plug-in's page, UI thread and records are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PurchaseOrder.Tests
{
    public class StartTests
    {
        /// <summary>
        /// The expiry message, matched exactly in both the message box list and the loading text.
        /// </summary>
        const string Expired = "Your license was expired. Please Purchase the License From LANTEBEX.";

        [Fact]
        public void StartWithoutAValidLicenceSaysItExpired()
        {
            using (OrganizationService crm = new OrganizationService())
            {
                AssertExpiredOnStart(crm);

                // A licensing record for this product that exists but is flagged not valid must be
                // handled like no record at all.
                Entity licence = new Entity { LogicalName = "lantebex_licensing" };
                licence["lantebex_name"] = "PurchaseOrder";
                licence["lantebex_isvalid"] = false;
                crm.Create(licence);
                AssertExpiredOnStart(crm);
            }
        }

        static void AssertExpiredOnStart(OrganizationService crm)
        {
            Plugin.Load("?ID=" + Guid.NewGuid() + "&data=SO-1001,Order A,5,1", crm.Url);
            ViewModel viewModel = (ViewModel)((MainPage)Plugin.Start<App>().RootVisual).DataContext;

            Assert.Equal(new[] { Expired }, Plugin.MessageBoxes);
            Assert.Equal(Expired, viewModel.TxtBlkLoadingText);
            Assert.Equal(Visibility.Visible, viewModel.IsValidating);
        }
    }
}
