using System;


namespace PurchaseOrder
{
    /// <summary>
    /// One created purchase order as the Purchase Orders window lists it.
    /// </summary>
    public class PurchaseOrderList
    {
        public Guid Purchaseid { get; set; }
        public string PurchaseOrderNames { get; set; }
        public string SerialNum { get; set; }
        public Guid Orderid { get; set; }
    }
}
