namespace PurchaseOrder.CrmService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Name="QueryExpression", Namespace="http://schemas.microsoft.com/xrm/2011/Contracts")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class QueryExpression : PurchaseOrder.CrmService.QueryBase {
        
        private PurchaseOrder.CrmService.ColumnSet ColumnSetField;
        
        private PurchaseOrder.CrmService.FilterExpression CriteriaField;
        
        private bool DistinctField;
        
        private string EntityNameField;
        
        private System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.LinkEntity> LinkEntitiesField;
        
        private System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.OrderExpression> OrdersField;
        
        private PurchaseOrder.CrmService.PagingInfo PageInfoField;
        
        private bool NoLockField;
        
        public QueryExpression() {
            this.LinkEntitiesField = new System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.LinkEntity>();
            this.OrdersField = new System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.OrderExpression>();
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.ColumnSet ColumnSet {
            get {
                return this.ColumnSetField;
            }
            set {
                if ((object.ReferenceEquals(this.ColumnSetField, value) != true)) {
                    this.ColumnSetField = value;
                    this.RaisePropertyChanged("ColumnSet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.FilterExpression Criteria {
            get {
                return this.CriteriaField;
            }
            set {
                if ((object.ReferenceEquals(this.CriteriaField, value) != true)) {
                    this.CriteriaField = value;
                    this.RaisePropertyChanged("Criteria");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Distinct {
            get {
                return this.DistinctField;
            }
            set {
                if ((this.DistinctField.Equals(value) != true)) {
                    this.DistinctField = value;
                    this.RaisePropertyChanged("Distinct");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityName {
            get {
                return this.EntityNameField;
            }
            set {
                if ((object.ReferenceEquals(this.EntityNameField, value) != true)) {
                    this.EntityNameField = value;
                    this.RaisePropertyChanged("EntityName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.LinkEntity> LinkEntities {
            get {
                return this.LinkEntitiesField;
            }
            set {
                if ((object.ReferenceEquals(this.LinkEntitiesField, value) != true)) {
                    this.LinkEntitiesField = value;
                    this.RaisePropertyChanged("LinkEntities");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.OrderExpression> Orders {
            get {
                return this.OrdersField;
            }
            set {
                if ((object.ReferenceEquals(this.OrdersField, value) != true)) {
                    this.OrdersField = value;
                    this.RaisePropertyChanged("Orders");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.PagingInfo PageInfo {
            get {
                return this.PageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.PageInfoField, value) != true)) {
                    this.PageInfoField = value;
                    this.RaisePropertyChanged("PageInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=7)]
        public bool NoLock {
            get {
                return this.NoLockField;
            }
            set {
                if ((this.NoLockField.Equals(value) != true)) {
                    this.NoLockField = value;
                    this.RaisePropertyChanged("NoLock");
                }
            }
        }
    }
}
