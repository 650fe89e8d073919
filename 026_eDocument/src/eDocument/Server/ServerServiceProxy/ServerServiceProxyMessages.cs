namespace eDocument.Server.ServerServiceProxy {
    using System.Diagnostics;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public class SynchronizeTemplateRepositoryResponse : Response {
        
        private ActionWithResponseItems[] actionsField;
        
        private SynchronizedXsl[] xslField;
        
        private TemplatePdf[] templatePdfField;
        
        private DestinationSystem[] destinationSystemsField;
        
        private Customer consumerField;
        
        private SynchronizedSubscription[] subscriptionsField;
        
        private Process[] processesField;
        
        private ProcessOnDestinationSystem[] processOnSystemField;
        
        private ActionOnProcess[] actionOnProcessField;
        
        private XslOnDestinationSystem[] xslOnDestinationSystemField;
        
        private Customer customerDataField;
        
        private ResourceCulture[] resourceCulturesField;
        
        private ResourceCategory[] resourceCategoriesField;
        
        private ResourceKey[] resourceKeysField;
        
        private ResourceValue[] resourceValuesField;
        
        private TemplateNames[] templateNamesField;
        
        public ActionWithResponseItems[] Actions {
            get {
                return this.actionsField;
            }
            set {
                this.actionsField = value;
            }
        }
        
        public SynchronizedXsl[] Xsl {
            get {
                return this.xslField;
            }
            set {
                this.xslField = value;
            }
        }
        
        public TemplatePdf[] TemplatePdf {
            get {
                return this.templatePdfField;
            }
            set {
                this.templatePdfField = value;
            }
        }
        
        public DestinationSystem[] DestinationSystems {
            get {
                return this.destinationSystemsField;
            }
            set {
                this.destinationSystemsField = value;
            }
        }
        
        public Customer Consumer {
            get {
                return this.consumerField;
            }
            set {
                this.consumerField = value;
            }
        }
        
        public SynchronizedSubscription[] Subscriptions {
            get {
                return this.subscriptionsField;
            }
            set {
                this.subscriptionsField = value;
            }
        }
        
        public Process[] Processes {
            get {
                return this.processesField;
            }
            set {
                this.processesField = value;
            }
        }
        
        public ProcessOnDestinationSystem[] ProcessOnSystem {
            get {
                return this.processOnSystemField;
            }
            set {
                this.processOnSystemField = value;
            }
        }
        
        public ActionOnProcess[] ActionOnProcess {
            get {
                return this.actionOnProcessField;
            }
            set {
                this.actionOnProcessField = value;
            }
        }
        
        public XslOnDestinationSystem[] XslOnDestinationSystem {
            get {
                return this.xslOnDestinationSystemField;
            }
            set {
                this.xslOnDestinationSystemField = value;
            }
        }
        
        public Customer CustomerData {
            get {
                return this.customerDataField;
            }
            set {
                this.customerDataField = value;
            }
        }
        
        public ResourceCulture[] ResourceCultures {
            get {
                return this.resourceCulturesField;
            }
            set {
                this.resourceCulturesField = value;
            }
        }
        
        public ResourceCategory[] ResourceCategories {
            get {
                return this.resourceCategoriesField;
            }
            set {
                this.resourceCategoriesField = value;
            }
        }
        
        public ResourceKey[] ResourceKeys {
            get {
                return this.resourceKeysField;
            }
            set {
                this.resourceKeysField = value;
            }
        }
        
        public ResourceValue[] ResourceValues {
            get {
                return this.resourceValuesField;
            }
            set {
                this.resourceValuesField = value;
            }
        }
        
        public TemplateNames[] TemplateNames {
            get {
                return this.templateNamesField;
            }
            set {
                this.templateNamesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://belbevex.no/")]
    public class RegisterSynchronizeTemplateRepositoryErrorRequest : Request {
        
        private string assemblyFileVersionField;
        
        private string exceptionMessageField;
        
        private string exceptionStackTraceField;
        
        private string assemblyFullNameField;
        
        public string AssemblyFileVersion {
            get {
                return this.assemblyFileVersionField;
            }
            set {
                this.assemblyFileVersionField = value;
            }
        }
        
        public string ExceptionMessage {
            get {
                return this.exceptionMessageField;
            }
            set {
                this.exceptionMessageField = value;
            }
        }
        
        public string ExceptionStackTrace {
            get {
                return this.exceptionStackTraceField;
            }
            set {
                this.exceptionStackTraceField = value;
            }
        }
        
        public string AssemblyFullName {
            get {
                return this.assemblyFullNameField;
            }
            set {
                this.assemblyFullNameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SynchronizeTemplateRepositoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SynchronizeTemplateRepositoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public SynchronizeTemplateRepositoryResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SynchronizeTemplateRepositoryResponse)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterSynchronizeTemplateRepositoryErrorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterSynchronizeTemplateRepositoryErrorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RegisterSynchronizeTemplateRepositoryErrorResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RegisterSynchronizeTemplateRepositoryErrorResponse)(this.results[0]));
            }
        }
    }
}
