#pragma warning disable 1591

namespace PurchaseOrder.CrmService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RolePrivilegeAuditDetail", Namespace="http://schemas.microsoft.com/crm/2011/Contracts")]
    public class RolePrivilegeAuditDetail : PurchaseOrder.CrmService.AuditDetail {
        
        private System.Collections.ObjectModel.ObservableCollection<System.Guid> InvalidNewPrivilegesField;
        
        private System.Collections.ObjectModel.ObservableCollection<RolePrivilege> NewRolePrivilegesField;
        
        private System.Collections.ObjectModel.ObservableCollection<RolePrivilege> OldRolePrivilegesField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> InvalidNewPrivileges {
            get {
                return this.InvalidNewPrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.InvalidNewPrivilegesField, value) != true)) {
                    this.InvalidNewPrivilegesField = value;
                    this.RaisePropertyChanged("InvalidNewPrivileges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RolePrivilege> NewRolePrivileges {
            get {
                return this.NewRolePrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.NewRolePrivilegesField, value) != true)) {
                    this.NewRolePrivilegesField = value;
                    this.RaisePropertyChanged("NewRolePrivileges");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<RolePrivilege> OldRolePrivileges {
            get {
                return this.OldRolePrivilegesField;
            }
            set {
                if ((object.ReferenceEquals(this.OldRolePrivilegesField, value) != true)) {
                    this.OldRolePrivilegesField = value;
                    this.RaisePropertyChanged("OldRolePrivileges");
                }
            }
        }
    }
}

#pragma warning restore 1591
