using System;
using System.ServiceModel;
using System.Windows.Browser;
using PurchaseOrder.CrmService;


namespace PurchaseOrder
{
    public static class SilverlightUtility
    {
        /// <summary>
        /// Every call gives a new client, so handlers attached to one never see the completions of
        /// another. The address is the page's CRM server followed by the organization service path.
        /// </summary>
        public static OrganizationServiceClient GetSoapService()
        {
            Uri serviceUrl = new Uri(GetServerBaseUrl() + "/XRMServices/2011/Organization.svc/web");
            BasicHttpBinding binding = new BasicHttpBinding(serviceUrl.Scheme == "https" ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue
            };
            return new OrganizationServiceClient(binding, new EndpointAddress(serviceUrl));
        }

        /// <summary>
        /// Reads Xrm.Page.context as PurchaseOreder does: getClientUrl first, getServerUrl when that
        /// call throws.
        /// </summary>
        public static string GetServerBaseUrl()
        {
            ScriptObject xrm = (ScriptObject)HtmlPage.Window.GetProperty("Xrm");
            ScriptObject page = (ScriptObject)xrm.GetProperty("Page");
            ScriptObject context = (ScriptObject)page.GetProperty("context");
            try
            {
                return (string)context.Invoke("getClientUrl");
            }
            catch (Exception)
            {
                return (string)context.Invoke("getServerUrl");
            }
        }
    }
}
