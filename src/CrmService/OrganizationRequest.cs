namespace PurchaseOrder.CrmService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationRequest", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PurchaseOrder.CrmService.EntityFilters))]
    public partial class OrganizationRequest : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PurchaseOrder.CrmService.ParameterCollection ParametersField;
        
        private string RequestNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.ParameterCollection Parameters {
            get {
                return this.ParametersField;
            }
            set {
                if ((object.ReferenceEquals(this.ParametersField, value) != true)) {
                    this.ParametersField = value;
                    this.RaisePropertyChanged("Parameters");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestName {
            get {
                return this.RequestNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RequestNameField, value) != true)) {
                    this.RequestNameField = value;
                    this.RaisePropertyChanged("RequestName");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ParameterCollection", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts", ItemName="KeyValuePairOfstringanyType")]
    public class ParameterCollection : System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.KeyValuePair<string, object>> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrganizationResponse", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PurchaseOrder.CrmService.EntityMetadata))]
    public partial class OrganizationResponse : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PurchaseOrder.CrmService.ParameterCollection ResultsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.ParameterCollection Results {
            get {
                return this.ResultsField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultsField, value) != true)) {
                    this.ResultsField = value;
                    this.RaisePropertyChanged("Results");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityMetadata", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public partial class EntityMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string LogicalNameField;
        
        private System.Nullable<int> ObjectTypeCodeField;
        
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
        public System.Nullable<int> ObjectTypeCode {
            get {
                return this.ObjectTypeCodeField;
            }
            set {
                if ((this.ObjectTypeCodeField.Equals(value) != true)) {
                    this.ObjectTypeCodeField = value;
                    this.RaisePropertyChanged("ObjectTypeCode");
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
    
    [System.FlagsAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityFilters", Namespace="http://schemas.microsoft.com/xrm/2011/Metadata")]
    public enum EntityFilters : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entity = 1,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Relationship", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class Relationship : object {
    }
}
