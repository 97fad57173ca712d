namespace PurchaseOrder.CrmService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryBase", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PurchaseOrder.CrmService.QueryExpression))]
    public partial class QueryBase : object, System.ComponentModel.INotifyPropertyChanged {
        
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ColumnSet", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class ColumnSet : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool AllColumnsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllColumns {
            get {
                return this.AllColumnsField;
            }
            set {
                if ((this.AllColumnsField.Equals(value) != true)) {
                    this.AllColumnsField = value;
                    this.RaisePropertyChanged("AllColumns");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="FilterExpression", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class FilterExpression : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.ConditionExpression> ConditionsField;
        
        private PurchaseOrder.CrmService.LogicalOperator FilterOperatorField;
        
        public FilterExpression() {
            this.ConditionsField = new System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.ConditionExpression>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.ConditionExpression> Conditions {
            get {
                return this.ConditionsField;
            }
            set {
                if ((object.ReferenceEquals(this.ConditionsField, value) != true)) {
                    this.ConditionsField = value;
                    this.RaisePropertyChanged("Conditions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.LogicalOperator FilterOperator {
            get {
                return this.FilterOperatorField;
            }
            set {
                if ((this.FilterOperatorField.Equals(value) != true)) {
                    this.FilterOperatorField = value;
                    this.RaisePropertyChanged("FilterOperator");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ConditionExpression", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class ConditionExpression : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string AttributeNameField;
        
        private PurchaseOrder.CrmService.ConditionOperator OperatorField;
        
        private System.Collections.ObjectModel.ObservableCollection<object> ValuesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AttributeName {
            get {
                return this.AttributeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AttributeNameField, value) != true)) {
                    this.AttributeNameField = value;
                    this.RaisePropertyChanged("AttributeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.ConditionOperator Operator {
            get {
                return this.OperatorField;
            }
            set {
                if ((this.OperatorField.Equals(value) != true)) {
                    this.OperatorField = value;
                    this.RaisePropertyChanged("Operator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<object> Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="ConditionOperator", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public enum ConditionOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equal = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogicalOperator", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public enum LogicalOperator : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        And = 0,
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LinkEntity", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class LinkEntity : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OrderExpression", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class OrderExpression : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PagingInfo", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    public partial class PagingInfo : object {
    }
}
