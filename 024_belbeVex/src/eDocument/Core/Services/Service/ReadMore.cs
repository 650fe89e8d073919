namespace eDocument.Core.Services.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class ReadMore {
        
        private System.Guid readMoreIDField;
        
        private string captionField;
        
        private string imageUrlField;
        
        private string hrefTargetField;
        
        private string javaScriptWindowNameField;
        
        private string javaScriptWindowWidthField;
        
        private string javaScriptWindowHeightField;
        
        private string javaScriptWindowPositionFromLeftField;
        
        private string javaScriptWindowPositionFromTopField;
        
        private bool javaScriptResizableWindowField;
        
        private bool javaScriptShowScrollBarsField;
        
        private bool javaScriptShowFileMenuBarField;
        
        private bool javaScriptShowToolBarField;
        
        private bool javaScriptShowAddressBarField;
        
        private bool javaScriptShowLinkBarField;
        
        private bool javaScriptShowStatusBarField;
        
        private System.Guid createdByConsumerIDField;
        
        private int readMoreItemModeField;
        
        private string urlField;
        
        public System.Guid ReadMoreID {
            get {
                return this.readMoreIDField;
            }
            set {
                this.readMoreIDField = value;
            }
        }
        
        public string Caption {
            get {
                return this.captionField;
            }
            set {
                this.captionField = value;
            }
        }
        
        public string ImageUrl {
            get {
                return this.imageUrlField;
            }
            set {
                this.imageUrlField = value;
            }
        }
        
        public string HrefTarget {
            get {
                return this.hrefTargetField;
            }
            set {
                this.hrefTargetField = value;
            }
        }
        
        public string JavaScriptWindowName {
            get {
                return this.javaScriptWindowNameField;
            }
            set {
                this.javaScriptWindowNameField = value;
            }
        }
        
        public string JavaScriptWindowWidth {
            get {
                return this.javaScriptWindowWidthField;
            }
            set {
                this.javaScriptWindowWidthField = value;
            }
        }
        
        public string JavaScriptWindowHeight {
            get {
                return this.javaScriptWindowHeightField;
            }
            set {
                this.javaScriptWindowHeightField = value;
            }
        }
        
        public string JavaScriptWindowPositionFromLeft {
            get {
                return this.javaScriptWindowPositionFromLeftField;
            }
            set {
                this.javaScriptWindowPositionFromLeftField = value;
            }
        }
        
        public string JavaScriptWindowPositionFromTop {
            get {
                return this.javaScriptWindowPositionFromTopField;
            }
            set {
                this.javaScriptWindowPositionFromTopField = value;
            }
        }
        
        public bool JavaScriptResizableWindow {
            get {
                return this.javaScriptResizableWindowField;
            }
            set {
                this.javaScriptResizableWindowField = value;
            }
        }
        
        public bool JavaScriptShowScrollBars {
            get {
                return this.javaScriptShowScrollBarsField;
            }
            set {
                this.javaScriptShowScrollBarsField = value;
            }
        }
        
        public bool JavaScriptShowFileMenuBar {
            get {
                return this.javaScriptShowFileMenuBarField;
            }
            set {
                this.javaScriptShowFileMenuBarField = value;
            }
        }
        
        public bool JavaScriptShowToolBar {
            get {
                return this.javaScriptShowToolBarField;
            }
            set {
                this.javaScriptShowToolBarField = value;
            }
        }
        
        public bool JavaScriptShowAddressBar {
            get {
                return this.javaScriptShowAddressBarField;
            }
            set {
                this.javaScriptShowAddressBarField = value;
            }
        }
        
        public bool JavaScriptShowLinkBar {
            get {
                return this.javaScriptShowLinkBarField;
            }
            set {
                this.javaScriptShowLinkBarField = value;
            }
        }
        
        public bool JavaScriptShowStatusBar {
            get {
                return this.javaScriptShowStatusBarField;
            }
            set {
                this.javaScriptShowStatusBarField = value;
            }
        }
        
        public System.Guid CreatedByConsumerID {
            get {
                return this.createdByConsumerIDField;
            }
            set {
                this.createdByConsumerIDField = value;
            }
        }
        
        public int ReadMoreItemMode {
            get {
                return this.readMoreItemModeField;
            }
            set {
                this.readMoreItemModeField = value;
            }
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
    }
}
