namespace PurchaseOrder.CrmService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.microsoft.com/xrm/2011/Contracts/Services", ConfigurationName="CrmService.IOrganizationService")]
    public interface IOrganizationService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginCreate(PurchaseOrder.CrmService.Entity entity, System.AsyncCallback callback, object asyncState);
        
        System.Guid EndCreate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginRetrieve(string entityName, System.Guid id, PurchaseOrder.CrmService.ColumnSet columnSet, System.AsyncCallback callback, object asyncState);
        
        PurchaseOrder.CrmService.Entity EndRetrieve(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginUpdate(PurchaseOrder.CrmService.Entity entity, System.AsyncCallback callback, object asyncState);
        
        void EndUpdate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginRetrieveMultiple(PurchaseOrder.CrmService.QueryBase query, System.AsyncCallback callback, object asyncState);
        
        PurchaseOrder.CrmService.EntityCollection EndRetrieveMultiple(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true)]
        System.IAsyncResult BeginExecute(PurchaseOrder.CrmService.OrganizationRequest request, System.AsyncCallback callback, object asyncState);
        
        PurchaseOrder.CrmService.OrganizationResponse EndExecute(System.IAsyncResult result);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CreateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CreateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Guid Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Guid)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RetrieveCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RetrieveCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PurchaseOrder.CrmService.Entity Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((PurchaseOrder.CrmService.Entity)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class RetrieveMultipleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public RetrieveMultipleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PurchaseOrder.CrmService.EntityCollection Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((PurchaseOrder.CrmService.EntityCollection)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExecuteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExecuteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PurchaseOrder.CrmService.OrganizationResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((PurchaseOrder.CrmService.OrganizationResponse)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Each XAsync call sends its request and returns at once. XCompleted is raised later on the
    /// SynchronizationContext of the caller, and e.Result throws when the call failed.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class OrganizationServiceClient : System.ServiceModel.ClientBase<PurchaseOrder.CrmService.IOrganizationService> {
        
        public OrganizationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<CreateCompletedEventArgs> CreateCompleted;
        
        public event System.EventHandler<RetrieveCompletedEventArgs> RetrieveCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpdateCompleted;
        
        public event System.EventHandler<RetrieveMultipleCompletedEventArgs> RetrieveMultipleCompleted;
        
        public event System.EventHandler<ExecuteCompletedEventArgs> ExecuteCompleted;
        
        private System.IAsyncResult OnBeginCreate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PurchaseOrder.CrmService.Entity entity = ((PurchaseOrder.CrmService.Entity)(inValues[0]));
            return base.Channel.BeginCreate(entity, callback, asyncState);
        }
        
        private object[] OnEndCreate(System.IAsyncResult result) {
            System.Guid retVal = base.Channel.EndCreate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateCompleted(object state) {
            if ((this.CreateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateCompleted(this, new CreateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateAsync(PurchaseOrder.CrmService.Entity entity) {
            base.InvokeAsync(this.OnBeginCreate, new object[] {
                        entity}, this.OnEndCreate, this.OnCreateCompleted, null);
        }
        
        private System.IAsyncResult OnBeginRetrieve(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string entityName = ((string)(inValues[0]));
            System.Guid id = ((System.Guid)(inValues[1]));
            PurchaseOrder.CrmService.ColumnSet columnSet = ((PurchaseOrder.CrmService.ColumnSet)(inValues[2]));
            return base.Channel.BeginRetrieve(entityName, id, columnSet, callback, asyncState);
        }
        
        private object[] OnEndRetrieve(System.IAsyncResult result) {
            PurchaseOrder.CrmService.Entity retVal = base.Channel.EndRetrieve(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRetrieveCompleted(object state) {
            if ((this.RetrieveCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveCompleted(this, new RetrieveCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveAsync(string entityName, System.Guid id, PurchaseOrder.CrmService.ColumnSet columnSet) {
            base.InvokeAsync(this.OnBeginRetrieve, new object[] {
                        entityName, id, columnSet}, this.OnEndRetrieve, this.OnRetrieveCompleted, null);
        }
        
        private System.IAsyncResult OnBeginUpdate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PurchaseOrder.CrmService.Entity entity = ((PurchaseOrder.CrmService.Entity)(inValues[0]));
            return base.Channel.BeginUpdate(entity, callback, asyncState);
        }
        
        private object[] OnEndUpdate(System.IAsyncResult result) {
            base.Channel.EndUpdate(result);
            return null;
        }
        
        private void OnUpdateCompleted(object state) {
            if ((this.UpdateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.UpdateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateAsync(PurchaseOrder.CrmService.Entity entity) {
            base.InvokeAsync(this.OnBeginUpdate, new object[] {
                        entity}, this.OnEndUpdate, this.OnUpdateCompleted, null);
        }
        
        private System.IAsyncResult OnBeginRetrieveMultiple(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PurchaseOrder.CrmService.QueryBase query = ((PurchaseOrder.CrmService.QueryBase)(inValues[0]));
            return base.Channel.BeginRetrieveMultiple(query, callback, asyncState);
        }
        
        private object[] OnEndRetrieveMultiple(System.IAsyncResult result) {
            PurchaseOrder.CrmService.EntityCollection retVal = base.Channel.EndRetrieveMultiple(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRetrieveMultipleCompleted(object state) {
            if ((this.RetrieveMultipleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RetrieveMultipleCompleted(this, new RetrieveMultipleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RetrieveMultipleAsync(PurchaseOrder.CrmService.QueryBase query) {
            base.InvokeAsync(this.OnBeginRetrieveMultiple, new object[] {
                        query}, this.OnEndRetrieveMultiple, this.OnRetrieveMultipleCompleted, null);
        }
        
        private System.IAsyncResult OnBeginExecute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PurchaseOrder.CrmService.OrganizationRequest request = ((PurchaseOrder.CrmService.OrganizationRequest)(inValues[0]));
            return base.Channel.BeginExecute(request, callback, asyncState);
        }
        
        private object[] OnEndExecute(System.IAsyncResult result) {
            PurchaseOrder.CrmService.OrganizationResponse retVal = base.Channel.EndExecute(result);
            return new object[] {
                    retVal};
        }
        
        private void OnExecuteCompleted(object state) {
            if ((this.ExecuteCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExecuteCompleted(this, new ExecuteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExecuteAsync(PurchaseOrder.CrmService.OrganizationRequest request) {
            base.InvokeAsync(this.OnBeginExecute, new object[] {
                        request}, this.OnEndExecute, this.OnExecuteCompleted, null);
        }
    }
}
