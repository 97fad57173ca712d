namespace PurchaseOrder.CrmService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Entity", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PurchaseOrder.CrmService.Money))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PurchaseOrder.CrmService.EntityReference))]
    public partial class Entity : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PurchaseOrder.CrmService.AttributeCollection AttributesField;
        
        private System.Guid IdField;
        
        private string LogicalNameField;
        
        public Entity() {
            this.AttributesField = new PurchaseOrder.CrmService.AttributeCollection();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.AttributeCollection Attributes {
            get {
                return this.AttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributesField, value) != true)) {
                    this.AttributesField = value;
                    this.RaisePropertyChanged("Attributes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LogicalNameField, value) != true)) {
                    this.LogicalNameField = value;
                    this.RaisePropertyChanged("LogicalName");
                }
            }
        }
        
        /// <summary>
        /// Reads and writes Attributes through CollectionExtensions, so a missing key throws on
        /// read and a write replaces the old entry.
        /// </summary>
        public object this[string attributeName] {
            get {
                return this.Attributes.GetItem(attributeName);
            }
            set {
                this.Attributes.SetItem(attributeName, value);
            }
        }
        
        /// <summary>
        /// A missing or null attribute gives default(T), such as null, false or 0.
        /// </summary>
        public T GetAttributeValue<T>(string attributeLogicalName) {
            object value;
            if (this.Attributes.TryGetValue(attributeLogicalName, out value) && null != value) { return (T)value; }
            return default(T);
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="AttributeCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="KeyValuePairOfstringanyType")]
    public class AttributeCollection : System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.KeyValuePair<string, object>> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class EntityCollection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.Entity> EntitiesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.Entity> Entities {
            get {
                return this.EntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.EntitiesField, value) != true)) {
                    this.EntitiesField = value;
                    this.RaisePropertyChanged("Entities");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityReference", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class EntityReference : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid IdField;
        
        private string LogicalNameField;
        
        private string NameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogicalName {
            get {
                return this.LogicalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.LogicalNameField, value) != true)) {
                    this.LogicalNameField = value;
                    this.RaisePropertyChanged("LogicalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Money", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class Money : object, System.ComponentModel.INotifyPropertyChanged {
        
        private decimal ValueField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
