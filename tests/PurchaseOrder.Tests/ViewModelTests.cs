/*
 * Drives the purchase-order view model through its commands and checks row loading, check-all and
 * clear-all, supplier lookups, and creation of purchase orders with their line items. The
 * browser's showLookup and open functions are replaced through HtmlPage.Window, so tests see the
 * arguments the code passes and control the answers. Static type-code caches outlive an instance,
 * so they are reset to null before each start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using CrmServer;
using PurchaseOrder.CrmService;
using Silverlight;
using Xunit;

namespace PurchaseOrder.Tests
{
    /// <summary>
    /// Each test starts the app against a new stand-in CRM holding four lines of the order and one of another
    /// order, then goes on behind the licence check as its success path does.
    /// </summary>
    public class ViewModelTests : IDisposable
    {
        readonly OrganizationService crm = new OrganizationService();
        readonly Guid orderId = Guid.NewGuid();
        readonly Guid supplierA = Guid.NewGuid();
        readonly Guid supplierB = Guid.NewGuid();
        /// <summary>
        /// One currency reference on every seeded line; the tests expect it carried into the rows
        /// and onto the created purchase order.
        /// </summary>
        readonly EntityReference currency = new EntityReference { Id = Guid.NewGuid(), LogicalName = "transactioncurrency" };
        readonly ViewModel viewModel;
        /// <summary>
        /// The view model's own list, so setting IsChecked on rows[i] changes the same objects the
        /// commands read.
        /// </summary>
        readonly IList<SOrderProducts> rows;

        public ViewModelTests()
        {
            AddLine(orderId, "Widget", 10m, 3m, 2.499m);
            AddLine(orderId, null, 5m, 4m, 1.5m);
            AddLine(orderId, "Bolt", 7m, 1m, 0m);
            AddLine(orderId, "Nut", 100m, 1m, 0m);
            // A line of a different order, which must not appear among the four loaded rows.
            AddLine(Guid.NewGuid(), "Other", 1m, 1m, 0m);
            ViewModel.ObjectTypeCodes = null;
            Plugin.Load("?ID=" + orderId + "&data=SO-1001,Order A,6,1", crm.Url);
            viewModel = (ViewModel)((MainPage)Plugin.Start<App>().RootVisual).DataContext;
            // The order id is set before the lines are loaded, and only this order's four lines
            // are expected back.
            Plugin.Run(() =>
            {
                viewModel.OrderId = orderId;
                viewModel.GetObjectTypeCodes("lantebex_suppliers");
                viewModel.GetSalesOrderProducts();
            });
            rows = viewModel.SalesOrderProductsList;
        }

        public void Dispose()
        {
            crm.Dispose();
        }

        [Fact]
        public void LoadsTheOrdersLines()
        {
            Assert.Equal(4, rows.Count);
            Assert.Equal("Widget", rows[0].ExistingProduct);
            Assert.NotEqual(Guid.Empty, rows[0].ExistingProductId);
            Assert.False(rows[0].IsExisting);
            Assert.Equal(3m, rows[0].Quantity);
            Assert.Equal(10m, rows[0].Price);
            // SWTCost is the line's extended amount 32.499 and TAX its tax 2.499, each expected
            // rounded to two places.
            Assert.Equal(32.5m, rows[0].SWTCost);
            Assert.Equal(2.5m, rows[0].TAX);
            Assert.Equal(currency.Id, rows[0].Currency.Id);
            Assert.Equal(orderId, rows[0].SalesOrderId);
            // The null-product line comes back as a write-in: its description fills
            // WriteInProduct, and IsExisting is true, the reverse of the Widget row.
            Assert.Equal("Freight", rows[1].WriteInProduct);
            Assert.True(rows[1].IsExisting);
            Assert.Equal(Visibility.Collapsed, viewModel.IsValidating);
            // The cache is keyed by entity name and holds the type code as a string.
            Assert.Equal(crm.ObjectTypeCode("lantebex_suppliers").ToString(), ViewModel.ObjectTypeCodes["lantebex_suppliers"]);
        }

        [Fact]
        public void ChecksAndClearsAllRows()
        {
            Plugin.Run(() => viewModel.ChkBoxChecked.Execute(null));
            Assert.All(rows, row => Assert.True(row.IsChecked));

            Plugin.Run(() => viewModel.ChkBoxUnChecked.Execute(null));
            Assert.All(rows, row => Assert.False(row.IsChecked));
        }

        [Fact]
        public void PicksASupplierForTheSelectedRow()
        {
            object[] asked = null;
            string answer = supplierA + ",Supplier A";
            // The fake showLookup records its arguments and returns the captured answer variable,
            // read at each call, so reassigning answer later changes what it returns.
            HtmlPage.Window.SetProperty("showLookup", new Func<object[], object>(args => { asked = args; return answer; }));

            // The lookup result goes only to the selected row, so row 0 keeps an empty supplier.
            viewModel.SelectedSalesOrderProduct = rows[1];
            Plugin.Run(() => viewModel.ShowSupplierLookUpCommand.Execute(null));
            Assert.Equal(crm.ObjectTypeCode("lantebex_suppliers").ToString(), asked[0]);
            Assert.Equal(supplierA, rows[1].SupplierId);
            Assert.Equal("Supplier A", rows[1].SupplierName);
            Assert.Equal(Guid.Empty, rows[0].SupplierId);

            answer = null;
            viewModel.SelectedSalesOrderProduct = rows[0];
            Plugin.Run(() => viewModel.ShowSupplierLookUpCommand.Execute(null));
            Assert.Equal(Guid.Empty, rows[0].SupplierId);
            Assert.Null(rows[0].SupplierName);
        }

        [Fact]
        public void AssignsASupplierToTheCheckedRows()
        {
            object[] asked = null;
            bool enabledAtLookup = true;
            // Records IsEnabled while the lookup is open and answers null, so the supplier arrives
            // later through the scriptable callback.
            HtmlPage.Window.SetProperty("showLookup", new Func<object[], object>(args =>
            {
                asked = args;
                enabledAtLookup = viewModel.IsEnabled;
                return null;
            }));

            Plugin.Run(() => viewModel.AssignSuppliersBtnCommand.Execute(null));
            Assert.Equal("Please Select at least one Product", Plugin.MessageBoxes.Last());
            Assert.Null(asked);

            rows[0].IsChecked = true;
            rows[2].IsChecked = true;
            Plugin.Run(() => viewModel.AssignSuppliersBtnCommand.Execute(null));
            Assert.Equal(crm.ObjectTypeCode("lantebex_suppliers").ToString(), asked[0]);
            Assert.False(enabledAtLookup);
            // After a null answer the view stays disabled until supllierLookupSet is called.
            Assert.False(viewModel.IsEnabled);

            // supllierLookupSet takes an "id,name" string through the scriptable object
            // purchaseMgr; it fills the checked rows 0 and 2 and re-enables the view.
            Plugin.Run(() => Plugin.CallScriptable("purchaseMgr", "supllierLookupSet", supplierB + ",Supplier B"));
            Assert.Equal(new[] { supplierB, Guid.Empty, supplierB, Guid.Empty }, rows.Select(row => row.SupplierId));
            Assert.Equal("Supplier B", rows[2].SupplierName);
            Assert.True(viewModel.IsEnabled);

            // Without the supplier type code no lookup opens, so the view must not stay disabled.
            int shown = Plugin.MessageBoxes.Count;
            ViewModel.ObjectTypeCodes = null;
            Plugin.Run(() => viewModel.AssignSuppliersBtnCommand.Execute(null));
            Assert.True(viewModel.IsEnabled);
            Assert.Equal(shown + 1, Plugin.MessageBoxes.Count);
        }

        [Fact]
        public void CreatesOnePurchaseOrderPerSupplier()
        {
            // One checked row without a supplier blocks creation, and no purchase order is
            // written.
            rows[0].IsChecked = true;
            Plugin.Run(() => viewModel.CreateBtnCommand.Execute(null));
            Assert.Equal("Please select Product and Supplier", Plugin.MessageBoxes.Last());
            Assert.Empty(Records("lantebex_purchaseorder"));

            // Supplier A for the first, second and fourth rows, B for the third; the fourth stays unchecked.
            rows[1].IsChecked = rows[3].IsChecked = true;
            viewModel.supllierLookupSet(supplierA + ",Supplier A");
            rows[0].IsChecked = rows[1].IsChecked = rows[3].IsChecked = false;
            rows[2].IsChecked = true;
            viewModel.supllierLookupSet(supplierB + ",Supplier B");
            // Rows 0, 1 and 2 are checked now; row 3 has supplier A but stays out of the orders.
            rows[0].IsChecked = rows[1].IsChecked = true;
            Plugin.Run(() => viewModel.CreateBtnCommand.Execute(null));

            List<Entity> orders = Records("lantebex_purchaseorder");
            Assert.Equal(2, orders.Count);
            Entity orderA = orders.Single(o => o.GetAttributeValue<EntityReference>("lantebex_supplierid").Id == supplierA);
            Assert.Equal("PO -Supplier A", orderA["lantebex_name"]);
            Assert.Equal(orderId, orderA.GetAttributeValue<EntityReference>("lantebex_orderid").Id);
            Assert.Equal(currency.Id, orderA.GetAttributeValue<EntityReference>("transactioncurrencyid").Id);
            // Subtotal 10 × 3 + 5 × 4 = 50 and tax 2.5 + 1.5 = 4, both from the rounded row
            // values, so the total is 54. Including the Nut row would have added 100.
            Assert.Equal(50m, orderA.GetAttributeValue<Money>("lantebex_subtotal").Value);
            Assert.Equal(4m, orderA.GetAttributeValue<Money>("lantebex_totaltax").Value);
            Assert.Equal(54m, orderA.GetAttributeValue<Money>("lantebex_totalamount").Value);
            // new_totalamount holds the subtotal as text, not the total amount.
            Assert.Equal("50", orderA["new_totalamount"]);

            List<Entity> lines = Records("lantebex_purchaseorderlineitem");
            // One line item per checked row: Widget and Freight under supplier A, Bolt under
            // supplier B.
            Assert.Equal(3, lines.Count);
            Entity widget = lines.Single(l => (string)l["lantebex_name"] == "Widget");
            Assert.Equal(orderA.Id, widget.GetAttributeValue<EntityReference>("lantebex_purchaseorderid").Id);
            Assert.Equal(rows[0].ExistingProductId, widget.GetAttributeValue<EntityReference>("lantebex_productid").Id);
            Assert.Equal(supplierA, widget.GetAttributeValue<EntityReference>("lantebex_supplier").Id);
            Assert.Equal(3m, widget["lantebex_quantity"]);
            Assert.Equal(10m, widget.GetAttributeValue<Money>("lantebex_priceperunit").Value);
            // Subtotal and extended amount are both price × quantity, 30; the line total adds the
            // rounded 2.5 tax to give 32.5.
            Assert.Equal(30m, widget.GetAttributeValue<Money>("lantebex_subtotal").Value);
            Assert.Equal(30m, widget.GetAttributeValue<Money>("lantebex_extendendamount").Value);
            Assert.Equal(32.5m, widget.GetAttributeValue<Money>("lantebex_totalamount").Value);
            Entity freight = lines.Single(l => (string)l["lantebex_name"] == "Freight");
            Assert.Equal("Freight", freight["lantebex_productdescription"]);
            Assert.True(freight.GetAttributeValue<bool>("lantebex_isproductoverriden"));

            Assert.Equal("Purchase Order(s) Created Successfully", Plugin.MessageBoxes.Last());
            // Creation opens exactly one results window, which lists the ids of the created
            // orders.
            PurchaseOreder window = (PurchaseOreder)Plugin.Windows.Single();
            Assert.Equal(orders.Select(o => o.Id).OrderBy(id => id),
                         window.CreatedPurchaseOrder.ItemsSource.Cast<PurchaseOrderList>().Select(p => p.Purchaseid).OrderBy(id => id));
        }

        [Fact]
        public void OpensACreatedPurchaseOrder()
        {
            PurchaseOrderList created = new PurchaseOrderList { Purchaseid = Guid.NewGuid(), Orderid = orderId, PurchaseOrderNames = "PO -Supplier A", SerialNum = "1" };
            PurchaseOreder.ObjectTypeCodes = null;
            PurchaseOreder window = null;
            // Expected prefix: the CRM url, main.aspx with the purchase order type code, then the
            // extraqs value, encoded once more so a brace appears as %257b.
            string record = crm.Url + "/main.aspx?etc=" + crm.ObjectTypeCode("lantebex_purchaseorder") + "&extraqs=";

            // A click before the type code arrives opens nothing; one after it opens the record.
            List<object[]> opened = OpenOn("?data=SO-1001,Order A,6,1");
            Plugin.Run(() =>
            {
                window = new PurchaseOreder(new ObservableCollection<PurchaseOrderList> { created });
                window.CreatedPurchaseOrder.SelectedItem = created;
                window.CreatedPurchaseOrder.ClickLink();
            });
            Assert.Empty(opened);
            Plugin.Run(window.CreatedPurchaseOrder.ClickLink);
            Assert.StartsWith(record + "%26id%3d%257b" + created.Purchaseid + "%257d", (string)opened.Single()[0]);
            // The second argument to window.open is the window name.
            Assert.Equal("Project", opened.Single()[1]);

            // Changing the third data value from 6 to 5 switches the expected URL to the
            // _CreateFromId form carrying the sales order id, with the record id after it.
            opened = OpenOn("?data=SO-1001,Order A,5,1");
            Plugin.Run(window.CreatedPurchaseOrder.ClickLink);
            Assert.StartsWith(record + "%3f_CreateFromId%3d%257b" + orderId + "%257d", (string)opened.Single()[0]);
            Assert.Contains("%26id%3d%257b" + created.Purchaseid + "%257d", (string)opened.Single()[0]);

            // Without an Xrm object on the page the click opens nothing, so the list keeps its one
            // entry.
            HtmlPage.Window.SetProperty("Xrm", null);
            Plugin.Run(window.CreatedPurchaseOrder.ClickLink);
            Assert.Single(opened);
        }

        /// <summary>
        /// Reloads the plug-in with a new query string and replaces window.open with a recorder;
        /// each call returns its own list, and earlier lists stop receiving calls.
        /// </summary>
        List<object[]> OpenOn(string query)
        {
            List<object[]> opened = new List<object[]>();
            Plugin.Load(query, crm.Url);
            HtmlPage.Window.SetProperty("open", new Func<object[], object>(args => { opened.Add(args); return null; }));
            return opened;
        }

        List<Entity> Records(string entityName)
        {
            // Reads every column of every record of one entity, so assertions can see any
            // attribute the code wrote.
            return crm.RetrieveMultiple(new QueryExpression { EntityName = entityName, ColumnSet = new ColumnSet { AllColumns = true } }).Entities.ToList();
        }

        // A line of a catalogue product, or of the write-in "Freight" where product is null.
        void AddLine(Guid order, string product, decimal price, decimal quantity, decimal tax)
        {
            Entity line = new Entity { LogicalName = "salesorderdetail" };
            line["salesorderid"] = new EntityReference { Id = order, LogicalName = "salesorder" };
            line["quantity"] = quantity;
            line["priceperunit"] = new Money { Value = price };
            // The extended amount includes tax: the Widget line gives 10 × 3 + 2.499 = 32.499.
            line["extendedamount"] = new Money { Value = price * quantity + tax };
            line["tax"] = new Money { Value = tax };
            line["transactioncurrencyid"] = currency;
            line["isproductoverridden"] = product == null;
            if (product != null)
            {
                line["productid"] = new EntityReference { Id = Guid.NewGuid(), LogicalName = "product", Name = product };
            }
            else
            {
                line["productdescription"] = "Freight";
            }
            crm.Create(line);
        }
    }
}
