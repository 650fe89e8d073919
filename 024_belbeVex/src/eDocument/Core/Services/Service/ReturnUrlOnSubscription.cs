namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ReturnUrlOnSubscription {
        
        private System.Guid subscriptionIDField;
        
        private string sendUrlField;
        
        private string abortUrlField;
        
        private string saveUrlField;
        
        public System.Guid SubscriptionID {
            get {
                return this.subscriptionIDField;
            }
            set {
                this.subscriptionIDField = value;
            }
        }
        
        public string SendUrl {
            get {
                return this.sendUrlField;
            }
            set {
                this.sendUrlField = value;
            }
        }
        
        public string AbortUrl {
            get {
                return this.abortUrlField;
            }
            set {
                this.abortUrlField = value;
            }
        }
        
        public string SaveUrl {
            get {
                return this.saveUrlField;
            }
            set {
                this.saveUrlField = value;
            }
        }
    }
}
