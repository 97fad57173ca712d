/*
 * Holds one sales order line for the view: the product, amounts and currency are plain values,
 * while the check and the supplier id and name raise PropertyChanged through OnPropertyChanged
 * whenever they are set, so bindings on those three follow later changes.
 */
using System;
using System.ComponentModel;
using PurchaseOrder.CrmService;


namespace PurchaseOrder
{
    /// <summary>
    /// One line of the sales order. The check and the supplier change while the row is shown.
    /// </summary>
    public class SOrderProducts : INotifyPropertyChanged
    {
        /// <summary>
        /// These auto-properties raise no PropertyChanged, so a binding reads them once and misses
        /// any later assignment.
        /// </summary>
        public Guid Id { get; set; }
        public Guid SalesOrderId { get; set; }
        public string SalesOrderName { get; set; }
        public decimal Quantity { get; set; }
        public decimal Price { get; set; }
        public decimal SWTCost { get; set; }
        public decimal TAX { get; set; }
        public EntityReference Currency { get; set; }
        public bool IsExisting { get; set; }
        public string WriteInProduct { get; set; }
        public string ExistingProduct { get; set; }
        public Guid ExistingProductId { get; set; }

        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // The event fires on every set, even when the value is unchanged.
                OnPropertyChanged("IsChecked");
            }
        }

        private Guid supplierId;
        public Guid SupplierId
        {
            get { return supplierId; }
            set
            {
                supplierId = value;
                OnPropertyChanged("SupplierId");
            }
        }

        private string supplierName;
        public string SupplierName
        {
            get { return supplierName; }
            set
            {
                supplierName = value;
                OnPropertyChanged("SupplierName");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string property)
        {
            // The event field is null while no handler is attached, so the check keeps an unbound
            // row from throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}
