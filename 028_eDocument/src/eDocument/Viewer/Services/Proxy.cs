namespace eDocument.Viewer.Services {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using eDocument.Controls;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class OppadConsumer : eDocument.Controls.IPrefillSourceCredentials {
        
        private string passwordField;
        
        private string urlGetPersonDataField;
        
        private string usernameField;

        public System.Uri Url 
        {
            get
            {
                return new System.Uri(this.UrlGetPersonData);
            }
        }

        public bool IsTest
        {
            get;
        }

        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        public string UrlGetPersonData {
            get {
                return this.urlGetPersonDataField;
            }
            set {
                this.urlGetPersonDataField = value;
            }
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubscriptionContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetZipCodesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveAttachmentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResumevlaRenInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrefillDataRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetConsumerContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersistEDocumentInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubmitEDocumentInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SavevlaRenInstanceRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public abstract class ViewerRequest : Request {
        
        private string sessionIdField;
        
        private string clientIpField;
        
        private string viewerUrlField;
        
        private string referrerField;

        protected ViewerRequest()
        {
            if (System.Web.HttpContext.Current == null)
                return;

            // Setting the HTTP session ID-parameters as default values.
            // If you need to change the value set it again.
            if (System.Web.HttpContext.Current.Session != null)
            {
                this.SessionId = System.Web.HttpContext.Current.Session.SessionID;
            }
            this.ClientIp = System.Web.HttpContext.Current.Request.UserHostAddress;
            this.ViewerUrl = System.Web.HttpContext.Current.Request.Url.AbsoluteUri;
        }

        public string SessionId {
            get {
                return this.sessionIdField;
            }
            set {
                this.sessionIdField = value;
            }
        }
        
        public string ClientIp {
            get {
                return this.clientIpField;
            }
            set {
                this.clientIpField = value;
            }
        }
        
        public string ViewerUrl {
            get {
                return this.viewerUrlField;
            }
            set {
                this.viewerUrlField = value;
            }
        }
        
        public string Referrer {
            get {
                return this.referrerField;
            }
            set {
                this.referrerField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetDevicesForTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ViewerRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PreviewEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetSubscriptionContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetZipCodesRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SaveAttachmentRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ResumevlaRenInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetPrefillDataRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetEDocumentTemplateRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetConsumerContextRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PersistEDocumentInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SubmitEDocumentInstanceRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SavevlaRenInstanceRequest))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public abstract class Request {
        
        private string requestIDField;
        
        private Credentials credentialsField;
        
        private string uiCultureStringField;
        
        public string RequestID {
            get {
                return this.requestIDField;
            }
            set {
                this.requestIDField = value;
            }
        }

        public Credentials Credentials {
            get {
                return this.credentialsField;
            }
            set {
                this.credentialsField = value;
            }
        }

        public string UiCultureString {
            get {
                return this.uiCultureStringField;
            }
            set {
                this.uiCultureStringField = value;
            }
        }
    }
}
