/*
 * Shows a child window listing purchase orders and opens the selected one in a browser popup. The
 * constructor binds the caller's list to the grid and starts an asynchronous metadata request
 * whose completion handler stores the entity's type code in the static ObjectTypeCodes. The open
 * click reads the server URL from the host page's Xrm context and picks one of two record URL
 * layouts from the page's "data" query value. It then opens the record with the stored type code
 * filled in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using System.Windows.Input;
using PurchaseOrder.CrmService;


namespace PurchaseOrder
{
    public partial class PurchaseOreder : ChildWindow
    {
        /// <summary>
        /// Replaced with a new client on each pass of GetObjectTypeCodes.
        /// </summary>
        OrganizationServiceClient service;
        
        /// <summary>
        /// Static, so it is shared by every window of this type. Each reply replaces it with a new
        /// dictionary holding just that reply's entry.
        /// </summary>
        public  static  Dictionary<string, string> ObjectTypeCodes { get; set; }
        /// <summary>
        /// The initializer's collection is dropped by the constructor, so the grid shows the
        /// caller's own collection and reflects changes made to it.
        /// </summary>
        ObservableCollection<PurchaseOrderList> polist = new ObservableCollection<PurchaseOrderList>();
        public PurchaseOreder(ObservableCollection<PurchaseOrderList> plist)
        {
            InitializeComponent();
            service = SilverlightUtility.GetSoapService();
            polist = plist;
            CreatedPurchaseOrder.ItemsSource = polist;
            // The lookup runs asynchronously, so ObjectTypeCodes stays unset until the reply
            // arrives and a click before then builds no link.
            GetObjectTypeCodes(new string[] { "lantebex_purchaseorder" });
        }

        private void PurchseOrderOpenClick(object sender, RoutedEventArgs e)
        {
            PurchaseOrderList pol = CreatedPurchaseOrder.SelectedItem as PurchaseOrderList;
          string   CRMServerUrl = string.Empty;
           
            try
            {
                // The lookup goes through the browser script bridge; if Xrm is absent the URL
                // stays empty and no window opens.
                ScriptObject xrm = (ScriptObject)System.Windows.Browser.HtmlPage.Window.GetProperty("Xrm");
                if (xrm != null)
                {
                    ScriptObject page = (ScriptObject)xrm.GetProperty("Page");
                    ScriptObject context = (ScriptObject)page.GetProperty("context");
                    try
                    {
                        // getClientUrl is tried first; if that call throws, getServerUrl is used
                        // instead.
                        CRMServerUrl = (string)context.Invoke("getClientUrl");
                    }
                    catch (System.Exception)
                    {
                        CRMServerUrl = (string)context.Invoke("getServerUrl");
                    }
                }
            }
            catch
            {
                MessageBox.Show("server url Finding Problem");
            }

            // An empty URL means either the lookup threw and the message was shown, or no Xrm
            // object exists; in both cases no link is built. Nor is one before the type code is known.
            if (CRMServerUrl != string.Empty && ObjectTypeCodes != null)
            {

                // The value is expected to hold at least three comma-separated parts, the third
                // being a whole number that fits in 16 bits.
                string data = (System.Windows.Browser.HtmlPage.Document.QueryString["data"] != null) ? System.Windows.Browser.HtmlPage.Document.QueryString["data"] : "";
                string[] orderDetails = data.Split(',');
                string sVersionPart = orderDetails[2];
                int currentVersionPart = Convert.ToInt16(sVersionPart);
                string recordUrl = string.Empty;
                // For example, "x,y,6" gives 6 and picks the first layout, which carries only the
                // purchase order id. A value of 5 or less builds a link that also passes the order
                // id as _CreateFromId.
                if (currentVersionPart > 5)
                {
                    recordUrl = CRMServerUrl + "/main.aspx?etc=" + ObjectTypeCodes["lantebex_purchaseorder"] + "&extraqs=%26id%3d%257b" + pol.Purchaseid + "%257d%26preloadcache%3d1385460144417%26rskey%3d460216344&histKey=384757467&newWindow=true&pagetype=entityrecord&rskey=460216344#761309918";
                }
                else
                {
                    recordUrl = CRMServerUrl + "/main.aspx?etc=" + ObjectTypeCodes["lantebex_purchaseorder"] + "&extraqs=%3f_CreateFromId%3d%257b" + pol.Orderid + "%257d%26_CreateFromType%3d1088%26_gridType%3d" + ObjectTypeCodes["lantebex_purchaseorder"] + "%26etc%3d" + ObjectTypeCodes["lantebex_purchaseorder"] + "%26id%3d%257b" + pol.Purchaseid + "%257d%26rskey%3d431769293&pagetype=entityrecord";
                }

                // The window is named "Project", so a later open with that name loads into the
                // same browser window.
                System.Windows.Browser.HtmlPage.Window.Invoke("open", new object[] {recordUrl,"Project",
                     "height=600px,width=1000px,directories=no,resizable=1,scrollbars=1,location=0,status=0,menubar=0,toolbar=0",""});

                System.Windows.Browser.HtmlPopupWindowOptions options = new System.Windows.Browser.HtmlPopupWindowOptions
                {
                    Width = 1024,
                    Height = 1024,
                    Scrollbars = true,
                    Resizeable = true,
                    Directories = false,
                    Location = false,
                    Menubar = false,
                    Status = true,
                    Toolbar = false,
                    Top = 150,
                    Left = 150


                };
            }
        }

        /// <summary>
        /// Sends one RetrieveEntity request per name. The entity is given by LogicalName with an
        /// empty MetadataId, and EntityFilters.Entity asks for entity-level metadata only.
        /// </summary>
        public void GetObjectTypeCodes( params string[] entitynames)
        {
            
            foreach (string entityname in entitynames)
            {
                OrganizationRequest request = new OrganizationRequest();

                request.RequestName = "RetrieveEntity";
                request.Parameters = new ParameterCollection();
                
                request.Parameters.Add(new CrmService.KeyValuePair<string, object>()
                {
                    Key = "LogicalName",
                    Value = entityname
                });
                request.Parameters.Add(new CrmService.KeyValuePair<string, object>()
                {
                    Key = "MetadataId",
                    Value = Guid.Empty
                });
                request.Parameters.Add(new CrmService.KeyValuePair<string, object>()
                {
                    Key = "RetrieveAsIfPublished",
                    Value = false
                });
                request.Parameters.Add(new CrmService.KeyValuePair<string, object>()
                {
                    Key = "EntityFilters",
                    Value = EntityFilters.Entity
                });

                // Each name gets its own client, and the handler is attached to that client.
                service = SilverlightUtility.GetSoapService();
                // The call only starts the request; the completion event is raised later, after
                // the handler below has been attached.
                service.ExecuteAsync(request);
                service.ExecuteCompleted += new EventHandler<ExecuteCompletedEventArgs>(service_EtcExecuteCompleted);
            }
        }
        void service_EtcExecuteCompleted(object sender, ExecuteCompletedEventArgs e)
        {
            try
            {
                // Any failure, such as a service fault or a null result, is shown and leaves
                // ObjectTypeCodes as it was.
                var entityMetadata = e.Result.Results[0].Value as EntityMetadata;
                ObjectTypeCodes = new Dictionary<string, string>();
                // Keyed by logical name, so "lantebex_purchaseorder" maps to the code text that
                // the click handler puts after etc=.
                ObjectTypeCodes.Add(entityMetadata.LogicalName, entityMetadata.ObjectTypeCode.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }

}
