/*
 * Drives a Silverlight purchase-order screen over the CRM organization service, and every server
 * call is asynchronous. The constructor queries a licensing record, and only when that record is
 * valid does isLecenceValid read the sales order from the page query string. It then requests the
 * supplier entity's type code and the order's detail lines, which fill SalesOrderProductsList. The
 * user ticks lines and picks suppliers through a page JavaScript lookup. CreatePurchaseOrder then
 * runs a chain of callbacks, one supplier at a time: create the purchase order, create its line
 * items one by one, retrieve the order, update its totals, then move to the next supplier. That
 * chain depends on the shared fields counter, sopCounter, sopList, newPurchaseOrderId, poname,
 * pnum and the running totals, so only one run can be in progress at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PurchaseOrder.CrmService;
using System.ServiceModel;
using System.Windows.Browser;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.ObjectModel;


namespace PurchaseOrder
{
    /// <summary>
    /// Raises PropertyChanged from every public setter so that XAML bindings refresh when async
    /// callbacks change state.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Reassigned from SilverlightUtility.GetSoapService() before most calls; completion
        /// handlers detach through sender, but the retrieve and update steps reuse whatever client
        /// the field last held.
        /// </summary>
        OrganizationServiceClient service;

        #region Properties

        private Guid orderId;
        /// <summary>
        /// Sales order id taken from the ID query parameter; it filters the detail lines and
        /// becomes lantebex_orderid on each purchase order.
        /// </summary>
        public Guid OrderId
        {
            get
            {
                return orderId;
            }
            set
            {
                orderId = value;
                OnPropertyChanged("OrderId");
            }
        }
        /// <summary>
        /// Reset for each supplier in PurchaseOrder, summed per line item in CreatePLineItem and
        /// written to the purchase order in service_OrderRetrieveCompleted.
        /// </summary>
        private decimal totalamount;
        private decimal totaltax;


        private bool isBusy;
        /// <summary>
        /// True from the start of CreatePurchaseOrder until the last supplier finishes or no
        /// supplier qualifies.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                OnPropertyChanged("IsBusy");
            }
        }

        private bool isEnabled;
        /// <summary>
        /// Set false while the page lookup opened by AssignSupplierBtn is showing;
        /// supllierLookupSet sets it true again, whatever value it gets.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                OnPropertyChanged("IsEnabled");
            }
        }


        private bool createIsEnabled;
        /// <summary>
        /// Guards against a second create run while one is in progress, because the run keeps its
        /// position in shared counters.
        /// </summary>
        public bool CreateIsEnabled
        {
            get { return createIsEnabled; }
            set
            {
                createIsEnabled = value;
                OnPropertyChanged("CreateIsEnabled");
            }
        }

        /// <summary>
        /// First comma field of the data query parameter; ordername, version and onpremise come
        /// from the second, third and fourth fields.
        /// </summary>
        private string orderNumber;
        string ordername = string.Empty;
        string poname = string.Empty;
        /// <summary>
        /// Incremented once per purchase order and never reset, so a second create run continues
        /// the serial numbers from the first.
        /// </summary>
        int pnum = 0;
        /// <summary>
        /// Overwritten from the third field of the data query parameter once the licence is valid.
        /// </summary>
        int version = 5;
        private ObservableCollection<SOrderProducts> salesOrderProductsList;
        /// <summary>
        /// Stays null until the detail lines arrive; the retrieve handler then replaces the whole
        /// collection.
        /// </summary>
        public ObservableCollection<SOrderProducts> SalesOrderProductsList
        {
            get { return salesOrderProductsList; }
            set
            {
                salesOrderProductsList = value;
                OnPropertyChanged("SalesOrderProductsList");
            }
        }
        /// <summary>
        /// Accumulates one entry per created purchase order across every run and is handed to the
        /// result window at the end.
        /// </summary>
        ObservableCollection<PurchaseOrderList> polist = new ObservableCollection<PurchaseOrderList>();
        /// <summary>
        /// Distinct supplier ids for the current run; counter indexes the supplier being processed.
        /// </summary>
        private List<Guid> SuppliersList;
        int counter;


        private SOrderProducts selectedSalesOrderProduct;
        /// <summary>
        /// The single line that ShowSupplierLookUp assigns a supplier to.
        /// </summary>
        public SOrderProducts SelectedSalesOrderProduct
        {
            get
            {
                return selectedSalesOrderProduct;
            }
            set
            {
                selectedSalesOrderProduct = value;
                OnPropertyChanged("SelectedSalesOrderProduct");
            }
        }

        /// <summary>
        /// Static, keyed by entity logical name with the type code as a string; reading it before
        /// service_EtcExecuteCompleted succeeds throws, and the lookup methods catch and show that.
        /// </summary>
        public static Dictionary<string, string> ObjectTypeCodes { get; set; }

        private Visibility _isValidating;
        /// <summary>
        /// Visible from construction until the sales order lines have been loaded.
        /// </summary>
        public Visibility IsValidating
        {
            get { return _isValidating; }
            set
            {
                _isValidating = value;
                OnPropertyChanged("IsValidating");
            }
        }

        private string _txtBlkLoadingText;
        public string TxtBlkLoadingText
        {

            get { return _txtBlkLoadingText; }

            set
            {
                _txtBlkLoadingText = value;
                OnPropertyChanged("TxtBlkLoadingText");
            }
        }

        #endregion Properties

        #region Commands

        /// <summary>
        /// These getters return the fields created in InitializeCommands and are null before it
        /// runs.
        /// </summary>
        public ICommand CellCheckChanged
        {
            get { return cellcheckboxchecked; }
        }
        public ICommand ChkBoxUnChecked
        {
            get { return chkBoxUnChecked; }
        }
        public ICommand ChkBoxChecked
        {
            get { return chkBoxChecked; }
        }
        public ICommand CreateBtnCommand
        {
            get { return createBtnCommand; }
        }
        public ICommand GridViewSelectionChangedCommand
        {
            get { return gridViewSelectionChangedCommand; }
        }
        public ICommand ShowSupplierLookUpCommand
        {
            get { return showSupplierLookUpCommand; }
        }
        public ICommand AssignSuppliersBtnCommand
        {
            get { return assignsuppliersBtnCommand; }
        }

        #endregion Commands

        #region Delegate Commands

        private DelegateCommand showSupplierLookUpCommand;
        private DelegateCommand gridViewSelectionChangedCommand;
        private DelegateCommand createBtnCommand;

        private DelegateCommand chkBoxChecked;
        private DelegateCommand chkBoxUnChecked;
        private DelegateCommand assignsuppliersBtnCommand;
        private DelegateCommand cellcheckboxchecked;

        /// <summary>
        /// Runs first in the constructor so that bindings reading the command properties get
        /// non-null commands.
        /// </summary>
        public void InitializeCommands()
        {
            createBtnCommand = new DelegateCommand(CreateBtnClick);
            showSupplierLookUpCommand = new DelegateCommand(ShowSupplierLookUp);
            gridViewSelectionChangedCommand = new DelegateCommand(Selection_Changed);
            chkBoxChecked = new DelegateCommand(CheckBox_Checked);
            chkBoxUnChecked = new DelegateCommand(CheckBox_UnChecked);
            assignsuppliersBtnCommand = new DelegateCommand(AssignSupplierBtn);
            cellcheckboxchecked = new DelegateCommand(CellCheckboxChanged);

        }

        #endregion Delegate Command

        #region Constructor

        public ViewModel()
        {
            InitializeCommands();
            IsEnabled = true;
            CreateIsEnabled = true;
            // Exposes this object to page script as purchaseMgr, which is how the lookup window
            // returns its choice through supllierLookupSet.
            HtmlPage.RegisterScriptableObject("purchaseMgr", this);
            TxtBlkLoadingText = "Validating Licence Please Wait...";
            IsValidating = Visibility.Visible;

            // The query filters on this name condition alone; the isvalid flag is checked on the
            // returned record in isLecenceValid.
            ConditionExpression condition1 = new ConditionExpression
            {
                AttributeName = "lantebex_name",
                Operator = global::PurchaseOrder.CrmService.ConditionOperator.Equal,
                Values = new ObservableCollection<object>() { "PurchaseOrder" }
            };
            ConditionExpression condition2 = new ConditionExpression
            {
                AttributeName = "lantebex_isvalid",
                Operator = global::PurchaseOrder.CrmService.ConditionOperator.Equal,
                Values = new ObservableCollection<object>() { true }
            };
            QueryExpression querylicensing = new QueryExpression()
            {
                EntityName = "lantebex_licensing",
                ColumnSet = new ColumnSet() { AllColumns = true },
                Criteria = new FilterExpression()
                {
                    FilterOperator = LogicalOperator.And,
                    Conditions = new ObservableCollection<ConditionExpression>() { condition1 }
                }
            };
            // The completed handler detaches itself, so later RetrieveMultiple calls on a client
            // don't run the licence check again.
            service = (OrganizationServiceClient)SilverlightUtility.GetSoapService();
            service.RetrieveMultipleAsync(querylicensing);
            service.RetrieveMultipleCompleted += new EventHandler<RetrieveMultipleCompletedEventArgs>(isLecenceValid);
        }

        [ScriptableMember]
        public void supllierLookupSet(string value)
        {
            if (value != null && value != string.Empty)
            {
                string[] data = value.Split(',');

                if (SalesOrderProductsList != null)
                {
                    foreach (SOrderProducts result in SalesOrderProductsList)
                    {
                        if (result.IsChecked == true)
                        {
                            result.SupplierId = new Guid(data[0]);
                            result.SupplierName = data[1];
                        }
                    }
                }
            }
            IsEnabled = true;
        }

        #endregion Constructor

        #region Licence

        /// <summary>
        /// Any returned record without a true lantebex_isvalid, or no record at all, leaves the
        /// screen on the expired message and loads nothing.
        /// </summary>
        void isLecenceValid(object sender, RetrieveMultipleCompletedEventArgs e)
        {
            (sender as OrganizationServiceClient).RetrieveMultipleCompleted -=
                new EventHandler<RetrieveMultipleCompletedEventArgs>(isLecenceValid);
            // Only the first licensing record returned is looked at. It must carry
            // lantebex_isvalid set to true.
            if (e.Result.Entities != null && e.Result.Entities.Count > 0)
            {
                Entity data = e.Result.Entities[0];
                if (data.Attributes.ContainsKey("lantebex_isvalid") &&
                    data.GetAttributeValue<bool>("lantebex_isvalid"))
                {
                    // A malformed ID throws in new Guid; a missing ID gives Guid.Empty, which
                    // later matches no detail lines.
                    OrderId = HtmlPage.Document.QueryString["ID"] != null ?
                              new Guid(HtmlPage.Document.QueryString["ID"]) :
                              Guid.Empty;
                    orderNumber = HtmlPage.Document.QueryString["data"] != null ?
                                  HtmlPage.Document.QueryString["data"] :
                                  "";

                    // Expects four fields. For example "ORD-1001,Order A,5,true" gives orderNumber
                    // "ORD-1001", ordername "Order A", version 5 and onpremise "true". Fewer
                    // fields throw IndexOutOfRangeException, and a non-numeric third field throws
                    // in Convert.ToInt16, neither caught here.
                    string[] numbers = orderNumber.Split(',');
                    orderNumber = numbers[0];
                    ordername = numbers[1];
                    onpremise = numbers[3];
                    version = Convert.ToInt16(numbers[2]);
                    // Both requests run at the same time; the supplier lookup needs the type code,
                    // which can arrive before or after the lines.
                    GetObjectTypeCodes("lantebex_suppliers");
                    GetSalesOrderProducts();

                }
                else
                {
                    TxtBlkLoadingText = "Your license was expired. Please Purchase the License From LANTEBEX.";
                    MessageBox.Show("Your license was expired. Please Purchase the License From LANTEBEX.");
                }
            }
            else
            {
                TxtBlkLoadingText = "Your license was expired. Please Purchase the License From LANTEBEX.";
                MessageBox.Show("Your license was expired. Please Purchase the License From LANTEBEX.");
            }
        }


        #endregion Licence

        #region DelegateCommand Actions

        /// <summary>
        /// Opens the supplier lookup only when at least one line is ticked; the chosen supplier
        /// reaches the lines later through supllierLookupSet, not through a return value.
        /// </summary>
        public void AssignSupplierBtn(object obj)
        {
            try
            {
                int check = 0;
                if (SalesOrderProductsList != null)
                {
                    foreach (SOrderProducts result in SalesOrderProductsList)
                    {
                        if (result.IsChecked == true)
                        {
                            check = 1;
                        }
                    }
                }

                if (check == 1)
                {
                    try
                    {
                        IsEnabled = false;
                        // Calls the page JavaScript function showLookup with the supplier type
                        // code and the fourth query field.
                        HtmlPage.Window.Invoke("showLookup", ObjectTypeCodes["lantebex_suppliers"], onpremise);
                    }
                    catch (Exception ex)
                    {
                        // No lookup opened, so no supllierLookupSet call will enable the view again.
                        IsEnabled = true;
                        MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    MessageBox.Show("Please Select at least one Product");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void CellCheckboxChanged(object obj)
        {

        }
        /// <summary>
        /// Ticks every loaded line; nothing happens before the lines are loaded.
        /// </summary>
        public void CheckBox_Checked(object obj)
        {
            try
            {
                if (SalesOrderProductsList != null)
                {
                    foreach (SOrderProducts result in SalesOrderProductsList)
                    {
                        result.IsChecked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the tick on every loaded line.
        /// </summary>
        public void CheckBox_UnChecked(object obj)
        {
            try
            {
                if (SalesOrderProductsList != null)
                {
                    foreach (SOrderProducts result in SalesOrderProductsList)
                    {
                        result.IsChecked = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Goes straight to CreatePurchaseOrder; the button is disabled through CreateIsEnabled
        /// while a run is active.
        /// </summary>
        public void CreateBtnClick(object obj)
        {

            CreatePurchaseOrder();
        }

        public void Selection_Changed(object obj)
        {
        }

        /// <summary>
        /// Unlike AssignSupplierBtn, this uses the value that showLookup returns at once and sets
        /// it only on the selected line; a null return or no selected line changes nothing.
        /// </summary>
        public void ShowSupplierLookUp(object obj)
        {
            try
            {
                object value = HtmlPage.Window.Invoke("showLookup", ObjectTypeCodes["lantebex_suppliers"], onpremise);
                if (value != null)
                {
                    string[] data = value.ToString().Split(',');
                    if (SelectedSalesOrderProduct != null)
                    {
                        SelectedSalesOrderProduct.SupplierId = new Guid(data[0]);
                        SelectedSalesOrderProduct.SupplierName = data[1];

                    }


                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion DelegateCommand Actions
        string onpremise;
        #region SalesOrder

        /// <summary>
        /// Loads every detail line of OrderId; the results are turned into SOrderProducts in the
        /// completed handler.
        /// </summary>
        public void GetSalesOrderProducts()
        {
            QueryExpression querySOD = new QueryExpression()
            {
                EntityName = "salesorderdetail",
                ColumnSet = new ColumnSet() { AllColumns = true },
                Criteria = new FilterExpression()
                {
                    Conditions = 
                    { 
                        new ConditionExpression()
                        {
                            AttributeName = "salesorderid",
                            Operator = global::PurchaseOrder.CrmService.ConditionOperator.Equal,
                            Values = new ObservableCollection<object>() { OrderId }
                        }
                    }
                }
            };

            service = SilverlightUtility.GetSoapService();
            service.RetrieveMultipleAsync(querySOD);
            service.RetrieveMultipleCompleted +=
                new EventHandler<RetrieveMultipleCompletedEventArgs>(service_SalesOrderDetailsRetrieveMultipleCompleted);

        }

        void service_SalesOrderDetailsRetrieveMultipleCompleted(object sender, RetrieveMultipleCompletedEventArgs e)
        {
            // Replaced before the results are read, so the grid clears even when the response has
            // no lines.
            SalesOrderProductsList = new ObservableCollection<SOrderProducts>();
            (sender as OrganizationServiceClient).RetrieveMultipleCompleted -= service_SalesOrderDetailsRetrieveMultipleCompleted;
            var products = e.Result;
            if (products != null)
            {

                foreach (var result in products.Entities)
                {
                    var sop = new SOrderProducts();
                    sop.Id = result.Id;
                    sop.SalesOrderName = result.Attributes.ContainsKey("name") ? result.GetAttributeValue<string>("name") : "";
                    sop.Quantity = result.Attributes.ContainsKey("quantity") ? result.GetAttributeValue<decimal>("quantity") : 0;
                    // Price, Quantity and Currency feed the purchase order subtotal and every line
                    // item's amounts.
                    sop.Price = result.Attributes.ContainsKey("priceperunit") ? result.GetAttributeValue<Money>("priceperunit").Value : 0;
                    sop.Currency = result.GetAttributeValue<EntityReference>("transactioncurrencyid");
                    // True here means a write-in line, so CreatePLineItem sends the description
                    // instead of a product reference.
                    sop.IsExisting = result.GetAttributeValue<bool>("isproductoverridden");
                    
                    if (result.Attributes.ContainsKey("salesorderid"))
                    {
                        sop.SalesOrderId = result.GetAttributeValue<EntityReference>("salesorderid") != null ? result.GetAttributeValue<EntityReference>("salesorderid").Id : Guid.Empty;
                    }
                    if (result.Attributes.ContainsKey("productdescription"))
                    {
                        sop.WriteInProduct = result.GetAttributeValue<string>("productdescription");
                    }
                    if (result.Attributes.ContainsKey("productid"))
                    {
                        sop.ExistingProduct = result.GetAttributeValue<EntityReference>("productid") != null ? result.GetAttributeValue<EntityReference>("productid").Name : "";
                        sop.ExistingProductId = result.GetAttributeValue<EntityReference>("productid") != null ? result.GetAttributeValue<EntityReference>("productid").Id : Guid.Empty;
                    }
                    // Rounded to two places with the default to-even rule, so 12.345 becomes 12.34
                    // and 12.355 becomes 12.36.
                    sop.SWTCost = result.Attributes.ContainsKey("extendedamount") ? Math.Round(result.GetAttributeValue<Money>("extendedamount").Value, 2) : 0;
                    sop.TAX = result.Attributes.ContainsKey("tax") ? Math.Round(result.GetAttributeValue<Money>("tax").Value, 2) : 0;
                    SalesOrderProductsList.Add(sop);
                }
                // Hides the validating overlay only when a result came back.
                IsValidating = Visibility.Collapsed;
            }

        }

        #endregion SalesOrder

        #region PurchaseOrder

        /// <summary>
        /// Needs SalesOrderProductsList loaded, because the foreach throws on null. It collects
        /// suppliers from ticked lines that have both an id and a name. For example, ticked lines
        /// A(s1), B(s2) and C(s1) give [s1, s2], which means two purchase orders.
        /// </summary>
        public void CreatePurchaseOrder()
        {

            CreateIsEnabled = false;
            IsBusy = true;
            SuppliersList = new List<Guid>();
            foreach (SOrderProducts sop in SalesOrderProductsList)
            {
                if (sop.SupplierId != Guid.Empty && sop.SupplierName != "" && sop.IsChecked)
                    SuppliersList.Add(sop.SupplierId);
            }
            // Removes repeated suppliers so that each one gets a single purchase order that
            // carries all of its ticked lines.
            SuppliersList = SuppliersList.Distinct().ToList();
            if (SuppliersList != null && SuppliersList.Count > 0)
            {
                // Restarts the supplier index; the chain then advances it in
                // service_UpdateCompleted.
                counter = 0;
                PurchaseOrder();
            }
            else
            {
                MessageBox.Show("Please select Product and Supplier");
                IsBusy = false;
                CreateIsEnabled = true;
            }
        }

        /// <summary>
        /// Handles the supplier at SuppliersList[counter]. When counter passes the last index, it
        /// ends the run, shows the success message and opens the result window. Each supplier is
        /// continued by callbacks, not by a loop, so the next supplier starts only after the
        /// previous one's update completes.
        /// </summary>
        public void PurchaseOrder()
        {
            totalamount = 0;
            totaltax = 0;
            if (counter <= SuppliersList.Count - 1)
            {
                // Empty ids are skipped by recursing with the next index, although
                // CreatePurchaseOrder already leaves them out.
                if (SuppliersList[counter] != Guid.Empty)
                {

                    pnum = pnum + 1;
                    poname = string.Empty;
                    Entity poEntity = new Entity()
                    {
                        LogicalName = "lantebex_purchaseorder"
                    };
                    // The first line with this supplier, ticked or not, supplies the name and
                    // currency for the purchase order.
                    var po = SalesOrderProductsList.FirstOrDefault(o => o.SupplierId == SuppliersList[counter]);
                    if (ordername != string.Empty)
                    {
                        // For ordername "Order A" and supplier "Supplier A", this gives "PO -Order
                        // A-Supplier A"; poname keeps it for the log entry.
                        poEntity["lantebex_name"] = "PO -" + ordername + "-" + po.SupplierName;
                        poname = "PO -" + ordername + "-" + po.SupplierName;
                    }
                    else
                    {
                        poEntity["lantebex_name"] = "PO -" + po.SupplierName;
                        poname = "PO -" + po.SupplierName;
                    }

                    poEntity["lantebex_supplierid"] = new EntityReference() { Id = SuppliersList[counter], LogicalName = "lantebex_suppliers" };
                    poEntity["transactioncurrencyid"] = po.Currency;
                    poEntity["lantebex_orderid"] = new EntityReference() { Id = OrderId, LogicalName = "salesorder" };
                    poEntity["lantebex_ordernumber"] = orderNumber;

                    // Only ticked lines of this supplier count; for example, 2 × 10 plus 3 × 5
                    // gives a subtotal of 35.
                    var products = SalesOrderProductsList.Where(obj => obj.SupplierId == SuppliersList[counter]).Where(o => o.IsChecked).ToList();
                    decimal total = 0;
                    decimal totalCost = 0;
                    if (products != null && products.Count > 0)
                    {
                        foreach (var obj in products)
                        {
                            total += obj.SWTCost;
                            totalCost += obj.Price * obj.Quantity;
                        }
                    }
                    poEntity["lantebex_subtotal"] = new Money() { Value = totalCost };
                    // Provisional value, because service_OrderRetrieveCompleted later overwrites
                    // it with the line totals plus tax.
                    poEntity["lantebex_totalamount"] = new Money() { Value = totalCost };
                    service = SilverlightUtility.GetSoapService();
                    // The created id arrives in service_PurchaseOrderCreateCompleted, which starts
                    // the line items.
                    service.CreateAsync(poEntity);
                    service.CreateCompleted += new EventHandler<CreateCompletedEventArgs>(service_PurchaseOrderCreateCompleted);
                }
                else
                {
                    counter++;
                    PurchaseOrder();
                }

            }
            else
            {
                IsBusy = false;
                CreateIsEnabled = true;
                MessageBox.Show("Purchase Order(s) Created Successfully", "", MessageBoxButton.OK);
                // Lists every purchase order logged in polist, including those from earlier runs.
                new PurchaseOreder(polist).Show();
            }


        }


        Guid newPurchaseOrderId;
        /// <summary>
        /// Records the new order id and a log entry, then rebuilds the ticked lines for the same
        /// supplier. The supplier came from a ticked line, so sopList has at least one entry, and
        /// item creation starts at index 0.
        /// </summary>
        void service_PurchaseOrderCreateCompleted(object sender, CreateCompletedEventArgs e)
        {
            (sender as OrganizationServiceClient).CreateCompleted -= service_PurchaseOrderCreateCompleted;
            newPurchaseOrderId = e.Result;

            PurchaseOrderList polistlog = new PurchaseOrderList();
            polistlog.Purchaseid = newPurchaseOrderId;
            polistlog.PurchaseOrderNames = poname;
            polistlog.SerialNum = pnum.ToString();
            polistlog.Orderid = OrderId;
            polist.Add(polistlog);
            sopList =
                        SalesOrderProductsList.Where(o => o.SupplierId == SuppliersList[counter])
                                              .Where(o => o.IsChecked).ToList();

            if (sopList != null && sopList.Count > 0)
            {
                sopCounter = 0;
                CreatePLineItem(sopList[sopCounter]);
            }
        }

        List<SOrderProducts> sopList;
        int sopCounter;

        /// <summary>
        /// The line amounts come from price times quantity plus tax. For example, price 10,
        /// quantity 2 and tax 1.5 give an extended amount and subtotal of 20 and a total of 21.5,
        /// and they add 20 and 1.5 to the running totals.
        /// </summary>
        public void CreatePLineItem(SOrderProducts sop)
        {
            Entity pLineItemEntity = new Entity()
            {
                LogicalName = "lantebex_purchaseorderlineitem"
            };
            // A line that is not overridden links the catalog product; a write-in line uses its
            // description for both description and name.
            if (!sop.IsExisting)
            {
                pLineItemEntity["lantebex_productid"] = new EntityReference() { Id = sop.ExistingProductId, LogicalName = "product" };
                pLineItemEntity["lantebex_name"] = sop.ExistingProduct;
            }
            else
            {
                pLineItemEntity["lantebex_productdescription"] = sop.WriteInProduct;
                pLineItemEntity["lantebex_name"] = sop.WriteInProduct;
            }
            pLineItemEntity["transactioncurrencyid"] = sop.Currency;
            pLineItemEntity["lantebex_isproductoverriden"] = sop.IsExisting;
            // Links the item to the order created most recently, which newPurchaseOrderId still
            // holds because items are created one at a time.
            pLineItemEntity["lantebex_purchaseorderid"] = new EntityReference() { Id = newPurchaseOrderId, LogicalName = "lantebex_purchaseorder" };
            pLineItemEntity["lantebex_quantity"] = sop.Quantity;
            pLineItemEntity["lantebex_priceperunit"] = new Money() { Value = sop.Price };
            pLineItemEntity["lantebex_extendendamount"] = new Money() { Value = sop.Price * sop.Quantity };
            pLineItemEntity["lantebex_subtotal"] = new Money() { Value = sop.Price * sop.Quantity };
            pLineItemEntity["lantebex_totalamount"] = new Money() { Value = (sop.Price * sop.Quantity) + sop.TAX };
            pLineItemEntity["lantebex_tax"] = new Money() { Value = sop.TAX };
            totalamount += sop.Price * sop.Quantity;
            totaltax += sop.TAX;
            if (sop.SupplierId != Guid.Empty)
                pLineItemEntity["lantebex_supplier"] = new EntityReference() { Id = sop.SupplierId, LogicalName = "lantebex_suppliers" };
            service = SilverlightUtility.GetSoapService();
            service.CreateAsync(pLineItemEntity);
            service.CreateCompleted += new EventHandler<CreateCompletedEventArgs>(service_PurchaseOrderLineItemCreateCompleted);

        }

        /// <summary>
        /// Advances to the next line item. After the last one, it retrieves the purchase order so
        /// that its totals can be overwritten.
        /// </summary>
        void service_PurchaseOrderLineItemCreateCompleted(object sender, CreateCompletedEventArgs e)
        {
            sopCounter++;

            (sender as OrganizationServiceClient).CreateCompleted -= service_PurchaseOrderLineItemCreateCompleted;
            if (sopCounter <= sopList.Count - 1)
            {
                CreatePLineItem(sopList[sopCounter]);
            }
            else
            {
                ObservableCollection<string> columnSet = new ObservableCollection<string>();
                columnSet.Add("lantebex_subtotal");
                columnSet.Add("lantebex_totalamount");
                columnSet.Add("lantebex_totaltax");
                columnSet.Add("new_totalamount");
                // Runs on the client held by service, the one used for the last line item.
                service.RetrieveAsync("lantebex_purchaseorder", newPurchaseOrderId, new ColumnSet());
                service.RetrieveCompleted += new EventHandler<RetrieveCompletedEventArgs>(service_OrderRetrieveCompleted);
            }

        }
        #endregion
        /// <summary>
        /// Writes the summed totals to the retrieved order. For example, line amounts 20 and 15
        /// with taxes 1.5 and 0.75 give a subtotal of 35, tax of 2.25 and a total of 37.25, with
        /// new_totalamount stored as the text "35".
        /// </summary>
        void service_OrderRetrieveCompleted(object sender, RetrieveCompletedEventArgs e)
        {
            var entity = e.Result;
            entity["new_totalamount"] = totalamount.ToString();
            entity["lantebex_subtotal"] = new Money() { Value = totalamount };
            entity["lantebex_totaltax"] = new Money() { Value = totaltax };
            entity["lantebex_totalamount"] = new Money() { Value = totalamount + totaltax };
            service.UpdateAsync(entity);
            service.UpdateCompleted += new EventHandler<System.ComponentModel.AsyncCompletedEventArgs>(service_UpdateCompleted);
        }
        /// <summary>
        /// Moves the chain on to the next supplier, whether or not the update succeeded.
        /// </summary>
        void service_UpdateCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            counter++;
            PurchaseOrder();
        }

        #region Utilities

        /// <summary>
        /// Sends one RetrieveEntity request per name, asking only for entity-level metadata; each
        /// response is handled separately in service_EtcExecuteCompleted.
        /// </summary>
        public void GetObjectTypeCodes(params string[] entitynames)
        {
            foreach (string name in entitynames)
            {
                OrganizationRequest request = new OrganizationRequest
                {
                    RequestName = "RetrieveEntity",
                    Parameters = new ParameterCollection()
                       {
                        { new global::PurchaseOrder.CrmService.KeyValuePair<string, object>() { Key = "LogicalName", Value = name } },
                        { new global::PurchaseOrder.CrmService.KeyValuePair<string, object>() { Key = "MetadataId", Value = Guid.Empty } },
                        { new global::PurchaseOrder.CrmService.KeyValuePair<string, object>() { Key = "RetrieveAsIfPublished", Value = false } },
                        { new global::PurchaseOrder.CrmService.KeyValuePair<string, object>() { Key = "EntityFilters", Value = EntityFilters.Entity } }
                       }
                };

                service = SilverlightUtility.GetSoapService();
                service.ExecuteAsync(request);
                service.ExecuteCompleted +=
                    new EventHandler<ExecuteCompletedEventArgs>(service_EtcExecuteCompleted);
            }
        }

        /// <summary>
        /// Each response replaces the whole dictionary, so it holds only the entity from the latest
        /// response. A failure is shown and leaves ObjectTypeCodes as it was, which is null
        /// before the first success.
        /// </summary>
        void service_EtcExecuteCompleted(object sender, ExecuteCompletedEventArgs e)
        {
            try
            {
                // The first result parameter is expected to hold the EntityMetadata; anything else
                // leads to an exception inside the try.
                var entityMetadata = e.Result.Results[0].Value as EntityMetadata;
                ObjectTypeCodes = new Dictionary<string, string>();
                ObjectTypeCodes.Add(entityMetadata.LogicalName, entityMetadata.ObjectTypeCode.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The name passed in must match the property name exactly, or bindings won't refresh.
        /// </summary>
        public void OnPropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
