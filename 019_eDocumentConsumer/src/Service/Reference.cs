namespace eDocument.Consumer.Service {
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSavedEDocumentInstancesByUsernameCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSavedEDocumentInstancesByUsernameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSavedEDocumentInstancesByNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSavedEDocumentInstancesByNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSavedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSavedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSavedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmittedEDocumentInstancesByUsernameCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubmittedEDocumentInstancesByUsernameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmittedEDocumentInstancesByNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubmittedEDocumentInstancesByNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubmittedEDocumentInstancesByUsernameAndNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubmittedEDocumentInstancesByUsernameOrNamespaceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs : AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubmittedEDocumentInstancesByUsernameAndNamespaceAndConsumerIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
    
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetEdocumentInstanceByReferenceNumberCompletedEventArgs : AsyncCompletedEventArgs{
        
        private object[] results;
        
        internal GetEdocumentInstanceByReferenceNumberCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public eDocumentDataSet Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((eDocumentDataSet)(this.results[0]));
            }
        }
    }
}
