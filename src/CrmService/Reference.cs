namespace PurchaseOrder.CrmService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AttributeAuditDetail", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public class AttributeAuditDetail : PurchaseOrder.CrmService.AuditDetail {
        
        private System.Collections.ObjectModel.ObservableCollection<string> InvalidNewValueAttributesField;
        
        private PurchaseOrder.CrmService.Entity NewValueField;
        
        private PurchaseOrder.CrmService.Entity OldValueField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> InvalidNewValueAttributes {
            get {
                return this.InvalidNewValueAttributesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvalidNewValueAttributesField, value) != true)) {
                    this.InvalidNewValueAttributesField = value;
                    this.RaisePropertyChanged("InvalidNewValueAttributes");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.Entity NewValue {
            get {
                return this.NewValueField;
            }
            set {
                if ((object.ReferenceEquals(this.NewValueField, value) != true)) {
                    this.NewValueField = value;
                    this.RaisePropertyChanged("NewValue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.Entity OldValue {
            get {
                return this.OldValueField;
            }
            set {
                if ((object.ReferenceEquals(this.OldValueField, value) != true)) {
                    this.OldValueField = value;
                    this.RaisePropertyChanged("OldValue");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RelationshipAuditDetail", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public class RelationshipAuditDetail : PurchaseOrder.CrmService.AuditDetail {
        
        private string RelationshipNameField;
        
        private System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.EntityReference> TargetRecordsField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RelationshipName {
            get {
                return this.RelationshipNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationshipNameField, value) != true)) {
                    this.RelationshipNameField = value;
                    this.RaisePropertyChanged("RelationshipName");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<PurchaseOrder.CrmService.EntityReference> TargetRecords {
            get {
                return this.TargetRecordsField;
            }
            set {
                if ((object.ReferenceEquals(this.TargetRecordsField, value) != true)) {
                    this.TargetRecordsField = value;
                    this.RaisePropertyChanged("TargetRecords");
                }
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShareAuditDetail", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public class ShareAuditDetail : PurchaseOrder.CrmService.AuditDetail {
        
        private PurchaseOrder.CrmService.AccessRights NewPrivilegesField;
        
        private PurchaseOrder.CrmService.AccessRights OldPrivilegesField;
        
        private PurchaseOrder.CrmService.EntityReference PrincipalField;
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.AccessRights NewPrivileges {
            get {
                return this.NewPrivilegesField;
            }
            set {
                if ((this.NewPrivilegesField.Equals(value) != true)) {
                    this.NewPrivilegesField = value;
                    this.RaisePropertyChanged("NewPrivileges");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.AccessRights OldPrivileges {
            get {
                return this.OldPrivilegesField;
            }
            set {
                if ((this.OldPrivilegesField.Equals(value) != true)) {
                    this.OldPrivilegesField = value;
                    this.RaisePropertyChanged("OldPrivileges");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PurchaseOrder.CrmService.EntityReference Principal {
            get {
                return this.PrincipalField;
            }
            set {
                if ((object.ReferenceEquals(this.PrincipalField, value) != true)) {
                    this.PrincipalField = value;
                    this.RaisePropertyChanged("Principal");
                }
            }
        }
    }
}
