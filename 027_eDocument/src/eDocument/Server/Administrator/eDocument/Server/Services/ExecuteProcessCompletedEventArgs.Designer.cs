namespace eDocument.Server.Administrator.eDocument.Server.Services {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ExecuteProcessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ExecuteProcessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public global::eDocument.Server.Administrator.eDocument.Server.Services.ExecuteProcessResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::eDocument.Server.Administrator.eDocument.Server.Services.ExecuteProcessResponse)(this.results[0]));
            }
        }
    }
}
