namespace eDocument.Designer.Service {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class eDocumentTemplateCategory {
        
        private System.Guid eDocumentTemplateCategoryIDField;
        
        private string descriptionField;
        
        private string captionField;
        
        private string imageUrlField;
        
        private string codeField;

        public override string ToString() {
            return this.Caption;
        }
        
        public System.Guid eDocumentTemplateCategoryID {
            get {
                return this.eDocumentTemplateCategoryIDField;
            }
            set {
                this.eDocumentTemplateCategoryIDField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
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
        
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Box {
        
        private string nameField;
        
        private System.Guid idField;

        public override string ToString() {
            return this.Name;
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class eDocumentTemplateListItem {
        
        private string[] supportedCulturesField;
        
        private System.Guid uploadedByConsumerIDField;
        
        private string shortNameField;
        
        private string templateRepositoryUrlField;
        
        private string externalLinkUrlField;
        
        private bool openExternalLinkInNewWindowField;
        
        private bool isExternalLinkField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private System.DateTime createdOnField;
        
        private string commentField;
        
        private string nameField;
        
        private bool friendlyPdfResponseField;
        
        private bool friendlyPdfPrintField;
        
        private string formIDField;
        
        private System.Guid subscriptionIDField;
        
        private bool isHasFieldRelationNullField;
        
        private string availableCulturesField;
        
        private int operationModelField;
        
        private System.Nullable<int> securityLevelField;

        private System.Nullable<System.Guid> parentTemplateIdField;

        private bool difiSignField;

        public override string ToString() {
            return string.Format("{0} - {1}", this.ShortName, this.Name);
        }
        
        public string[] SupportedCultures {
            get {
                return this.supportedCulturesField;
            }
            set {
                this.supportedCulturesField = value;
            }
        }
        
        public System.Guid UploadedByConsumerID {
            get {
                return this.uploadedByConsumerIDField;
            }
            set {
                this.uploadedByConsumerIDField = value;
            }
        }
        
        public string ShortName {
            get {
                return this.shortNameField;
            }
            set {
                this.shortNameField = value;
            }
        }
        
        public string TemplateRepositoryUrl {
            get {
                return this.templateRepositoryUrlField;
            }
            set {
                this.templateRepositoryUrlField = value;
            }
        }
        
        public string ExternalLinkUrl {
            get {
                return this.externalLinkUrlField;
            }
            set {
                this.externalLinkUrlField = value;
            }
        }
        
        public bool OpenExternalLinkInNewWindow {
            get {
                return this.openExternalLinkInNewWindowField;
            }
            set {
                this.openExternalLinkInNewWindowField = value;
            }
        }
        
        public bool IsExternalLink {
            get {
                return this.isExternalLinkField;
            }
            set {
                this.isExternalLinkField = value;
            }
        }
        
        public System.Guid eDocumentTemplateID {
            get {
                return this.eDocumentTemplateIDField;
            }
            set {
                this.eDocumentTemplateIDField = value;
            }
        }
        
        public System.DateTime CreatedOn {
            get {
                return this.createdOnField;
            }
            set {
                this.createdOnField = value;
            }
        }
        
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public bool FriendlyPdfResponse {
            get {
                return this.friendlyPdfResponseField;
            }
            set {
                this.friendlyPdfResponseField = value;
            }
        }
        
        public bool FriendlyPdfPrint {
            get {
                return this.friendlyPdfPrintField;
            }
            set {
                this.friendlyPdfPrintField = value;
            }
        }
        
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        public System.Guid SubscriptionID {
            get {
                return this.subscriptionIDField;
            }
            set {
                this.subscriptionIDField = value;
            }
        }
        
        public bool IsHasFieldRelationNull {
            get {
                return this.isHasFieldRelationNullField;
            }
            set {
                this.isHasFieldRelationNullField = value;
            }
        }
        
        public string AvailableCultures {
            get {
                return this.availableCulturesField;
            }
            set {
                this.availableCulturesField = value;
            }
        }
        
        public int OperationModel {
            get {
                return this.operationModelField;
            }
            set {
                this.operationModelField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SecurityLevel {
            get {
                return this.securityLevelField;
            }
            set {
                this.securityLevelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.Guid> ParentTemplateId {
            get {
                return this.parentTemplateIdField;
            }
            set {
                this.parentTemplateIdField = value;
            }
        }

        public bool DifiSign {
            get {
                return this.difiSignField;
            }
            set {
                this.difiSignField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Viewer {
        
        private string urlField;
        
        private string nameField;
        
        private System.Guid idField;
        
        public override string ToString() {
            return this.Name;
        }
        
        public string Url {
            get {
                return this.urlField;
            }
            set {
                this.urlField = value;
            }
        }
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public class Customer {
        
        private string usernameField;
        
        private string displayNameField;
        
        private System.Guid idField;
        
        private string additionalModulesField;

        public override string ToString() {
            return this.DisplayName;
        }
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
            }
        }
        
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string AdditionalModules {
            get {
                return this.additionalModulesField;
            }
            set {
                this.additionalModulesField = value;
            }
        }
    }
}
