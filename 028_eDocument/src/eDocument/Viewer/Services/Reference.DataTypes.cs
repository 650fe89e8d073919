namespace eDocument.Viewer.Services {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class SubmitUser {
        
        private string usernameField;
        
        private string namespaceField;
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Namespace {
            get {
                return this.namespaceField;
            }
            set {
                this.namespaceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class Device {
        
        private string nameField;
        
        private System.Guid idField;
        
        private string capabilitesField;
        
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
        
        public string Capabilites {
            get {
                return this.capabilitesField;
            }
            set {
                this.capabilitesField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class eDocumentPreview {
        
        private Resource[] resourcesField;
        
        private System.Guid eDocumentPreviewIDField;
        
        private ValidationModes forwardValidationModeField;
        
        private ValidationModes backwardValidationModeField;
        
        private byte[] binaryField;
        
        private string modelXmlField;
        
        public Resource[] Resources {
            get {
                return this.resourcesField;
            }
            set {
                this.resourcesField = value;
            }
        }
        
        public System.Guid eDocumentPreviewID {
            get {
                return this.eDocumentPreviewIDField;
            }
            set {
                this.eDocumentPreviewIDField = value;
            }
        }
        
        public ValidationModes ForwardValidationMode {
            get {
                return this.forwardValidationModeField;
            }
            set {
                this.forwardValidationModeField = value;
            }
        }
        
        public ValidationModes BackwardValidationMode {
            get {
                return this.backwardValidationModeField;
            }
            set {
                this.backwardValidationModeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
        
        public string ModelXml {
            get {
                return this.modelXmlField;
            }
            set {
                this.modelXmlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class Resource {
        
        private byte[] binaryField;
        
        private string cultureField;

        private System.Globalization.CultureInfo cultureInfo;

        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary {
            get {
                return this.binaryField;
            }
            set {
                this.binaryField = value;
            }
        }
        
        public string Culture {
            get {
                return this.cultureField;
            }
            set {
                this.cultureField = value;
            }
        }

        public Resource(byte[] binary, string cultureName) {
            this.binaryField = binary;
            this.cultureField = cultureName;
        }

        public Resource()
        {
        }

        public System.Globalization.CultureInfo CultureInfo {
            get {
                if(cultureInfo != null)
                    return cultureInfo;
                else {
                    if(!string.IsNullOrEmpty(Culture)) {
                        cultureInfo = new System.Globalization.CultureInfo(Culture);
                    }
                    return cultureInfo;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class ReturnUrlOnSubscription {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class ReadMore {
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class DependentValue : eDocument.Controls.FieldRelations.FieldRelation.IDependentValue {
        
        private System.Guid dependentValueIDField;
        
        private System.Guid keyValueIDField;
        
        private string fieldValueField;
        
        private string fieldNameField;
        
        public System.Guid DependentValueID {
            get {
                return this.dependentValueIDField;
            }
            set {
                this.dependentValueIDField = value;
            }
        }
        
        public System.Guid KeyValueID {
            get {
                return this.keyValueIDField;
            }
            set {
                this.keyValueIDField = value;
            }
        }
        
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
        
        public string FieldName {
            get {
                return this.fieldNameField;
            }
            set {
                this.fieldNameField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public string Name {
            get {
                return FieldName;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public string Value {
            get {
                return FieldValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class KeyValue : eDocument.Controls.FieldRelations.FieldRelation.IKeyValue {
        
        private System.Guid keyValueIDField;
        
        private string fieldRelationNameField;
        
        private string fieldCaptionField;
        
        private string fieldValueField;
        
        private string startDateField;
        
        private string endDateField;
        
        private int sequenceField;
        
        private System.Guid createdByConsumerIDField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private System.Guid subscriptionIDField;
        
        private System.Guid fieldRelationIDField;
        
        private System.Guid parentKeyValueIDField;
        
        public System.Guid KeyValueID {
            get {
                return this.keyValueIDField;
            }
            set {
                this.keyValueIDField = value;
            }
        }
        
        public string FieldRelationName {
            get {
                return this.fieldRelationNameField;
            }
            set {
                this.fieldRelationNameField = value;
            }
        }
        
        public string FieldCaption {
            get {
                return this.fieldCaptionField;
            }
            set {
                this.fieldCaptionField = value;
            }
        }
        
        public string FieldValue {
            get {
                return this.fieldValueField;
            }
            set {
                this.fieldValueField = value;
            }
        }
        
        public string StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        public string EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        public int Sequence {
            get {
                return this.sequenceField;
            }
            set {
                this.sequenceField = value;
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
        
        public System.Guid eDocumentTemplateID {
            get {
                return this.eDocumentTemplateIDField;
            }
            set {
                this.eDocumentTemplateIDField = value;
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
        
        public System.Guid FieldRelationID {
            get {
                return this.fieldRelationIDField;
            }
            set {
                this.fieldRelationIDField = value;
            }
        }
        
        public System.Guid ParentKeyValueID {
            get {
                return this.parentKeyValueIDField;
            }
            set {
                this.parentKeyValueIDField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public string Caption {
            get {
                return FieldCaption;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public string Value {
            get {
                return FieldValue;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class IntegrationItem {
        
        private IntegrationItemSource sourceField;
        
        private string sourceCommentField;
        
        private KeyValue keyValueField;
        
        private DependentValue[] dependentValueField;
        
        public IntegrationItemSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
            }
        }
        
        public string SourceComment {
            get {
                return this.sourceCommentField;
            }
            set {
                this.sourceCommentField = value;
            }
        }
        
        public KeyValue KeyValue {
            get {
                return this.keyValueField;
            }
            set {
                this.keyValueField = value;
            }
        }
        
        public DependentValue[] DependentValue {
            get {
                return this.dependentValueField;
            }
            set {
                this.dependentValueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class SubscriptionContext : eDocument.Controls.ISubscription {
        
        private string availableCulturesField;
        
        private System.Guid subscriptionIDField;
        
        private IntegrationItem[] integrationItemsField;
        
        private ReadMore[] readMoreItemsField;
        
        private SignModes signModeField;
        
        private SignObjects signObjectField;
        
        private ReturnUrlOnSubscription returnUrlOnSubscriptionField;
        
        private System.Nullable<int> encryptionModeField;
        
        private System.Guid encryptionKeyIdField;
        
        private string encryptionKeyNameField;
        
        private string encryptionKeyField;
        
        private int operationModelField;
        
        private System.Nullable<int> securityLevelField;
        
        private bool difiSignField;
        
        public string AvailableCultures {
            get {
                return this.availableCulturesField;
            }
            set {
                this.availableCulturesField = value;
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
        
        public IntegrationItem[] IntegrationItems {
            get {
                return this.integrationItemsField;
            }
            set {
                this.integrationItemsField = value;
            }
        }
        
        public ReadMore[] ReadMoreItems {
            get {
                return this.readMoreItemsField;
            }
            set {
                this.readMoreItemsField = value;
            }
        }
        
        public SignModes SignMode {
            get {
                return this.signModeField;
            }
            set {
                this.signModeField = value;
            }
        }
        
        public SignObjects SignObject {
            get {
                return this.signObjectField;
            }
            set {
                this.signObjectField = value;
            }
        }
        
        public ReturnUrlOnSubscription ReturnUrlOnSubscription {
            get {
                return this.returnUrlOnSubscriptionField;
            }
            set {
                this.returnUrlOnSubscriptionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EncryptionMode {
            get {
                return this.encryptionModeField;
            }
            set {
                this.encryptionModeField = value;
            }
        }
        
        public System.Guid EncryptionKeyId {
            get {
                return this.encryptionKeyIdField;
            }
            set {
                this.encryptionKeyIdField = value;
            }
        }
        
        public string EncryptionKeyName {
            get {
                return this.encryptionKeyNameField;
            }
            set {
                this.encryptionKeyNameField = value;
            }
        }
        
        public string EncryptionKey {
            get {
                return this.encryptionKeyField;
            }
            set {
                this.encryptionKeyField = value;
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
        
        public bool DifiSign {
            get {
                return this.difiSignField;
            }
            set {
                this.difiSignField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Xml.Serialization.SoapIgnoreAttribute()]
        public eDocument.Controls.Values Values { get; set; }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class ZipCode {
        
        private string zipField;
        
        private string cityField;
        
        private string kommunenummerField;
        
        private string kommunenavnField;
        
        public string Zip {
            get {
                return this.zipField;
            }
            set {
                this.zipField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string Kommunenummer {
            get {
                return this.kommunenummerField;
            }
            set {
                this.kommunenummerField = value;
            }
        }
        
        public string Kommunenavn {
            get {
                return this.kommunenavnField;
            }
            set {
                this.kommunenavnField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class FlowEndpoint2 {
        
        private System.Guid endpointIdField;
        
        private string nameField;
        
        public System.Guid EndpointId {
            get {
                return this.endpointIdField;
            }
            set {
                this.endpointIdField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class FlowStatus2 {
        
        private string nameField;
        
        private System.Guid statusIdField;
        
        private bool isLockedField;
        
        private FlowEndpoint2 parentEndpointField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public System.Guid StatusId {
            get {
                return this.statusIdField;
            }
            set {
                this.statusIdField = value;
            }
        }
        
        public bool IsLocked {
            get {
                return this.isLockedField;
            }
            set {
                this.isLockedField = value;
            }
        }
        
        public FlowEndpoint2 ParentEndpoint {
            get {
                return this.parentEndpointField;
            }
            set {
                this.parentEndpointField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class FlowRule2 {
        
        private string nameField;
        
        private FlowStatus2 fromStatusField;
        
        private FlowStatus2 toStatusField;
        
        private string captionField;
        
        private string ruleFieldField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public FlowStatus2 FromStatus {
            get {
                return this.fromStatusField;
            }
            set {
                this.fromStatusField = value;
            }
        }
        
        public FlowStatus2 ToStatus {
            get {
                return this.toStatusField;
            }
            set {
                this.toStatusField = value;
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
        
        public string RuleField {
            get {
                return this.ruleFieldField;
            }
            set {
                this.ruleFieldField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class FlowProcess2 {
        
        private string nameField;
        
        private FlowRule2[] rulesField;
        
        private FlowStatus2 startStatusField;
        
        private string authorizationTypeField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public FlowRule2[] Rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        public FlowStatus2 StartStatus {
            get {
                return this.startStatusField;
            }
            set {
                this.startStatusField = value;
            }
        }
        
        public string AuthorizationType {
            get {
                return this.authorizationTypeField;
            }
            set {
                this.authorizationTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class eDocumentTemplate : eDocument.Core.Actions.ITemplate {
        
        private FlowProcess2 flowField;
        
        private Resource[] resourcesField;
        
        private string templateRepositoryUrlField;
        
        private bool isSubscriptionField;
        
        private System.Guid subscribedByConsumerIDField;
        
        private System.Guid eDocumentTemplateIDField;
        
        private string formIDField;
        
        private System.Guid eDocumentTemplateVersionIDField;
        
        private System.DateTime createdOnField;
        
        private System.Guid currentEDocumentTemplateVersionIDField;
        
        private System.Guid uploadedByConsumerIDField;
        
        private bool isPrefillEnabledField;
        
        private string commentField;
        
        private SignModes signModeField;
        
        private SignObjects signObjectField;
        
        private string nameField;
        
        private bool isPublishedField;
        
        private ValidationModes forwardValidationModeField;
        
        private ValidationModes backwardValidationModeField;
        
        private string versionCommentField;
        
        private int versionNumberField;
        
        private byte[] versionBinaryField;
        
        private string shortNameField;
        
        private System.Guid categoryIdField;
        
        private bool friendlyPDFResponseField;
        
        private bool friendlyPDFPrintField;
        
        private bool isDeletedField;
        
        private System.Nullable<int> securityLevelField;
        
        private System.Nullable<System.Guid> subTemplateIdField;
        
        private string deviceNameField;
        
        private System.Guid deviceIdField;
        
        public FlowProcess2 Flow {
            get {
                return this.flowField;
            }
            set {
                this.flowField = value;
            }
        }
        
        public Resource[] Resources {
            get {
                return this.resourcesField;
            }
            set {
                this.resourcesField = value;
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
        
        public bool IsSubscription {
            get {
                return this.isSubscriptionField;
            }
            set {
                this.isSubscriptionField = value;
            }
        }
        
        public System.Guid SubscribedByConsumerID {
            get {
                return this.subscribedByConsumerIDField;
            }
            set {
                this.subscribedByConsumerIDField = value;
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
        
        // The server's template names this FormId.
        [System.Xml.Serialization.XmlElementAttribute("FormId")]
        public string FormID {
            get {
                return this.formIDField;
            }
            set {
                this.formIDField = value;
            }
        }
        
        public System.Guid eDocumentTemplateVersionID {
            get {
                return this.eDocumentTemplateVersionIDField;
            }
            set {
                this.eDocumentTemplateVersionIDField = value;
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
        
        public System.Guid CurrentEDocumentTemplateVersionID {
            get {
                return this.currentEDocumentTemplateVersionIDField;
            }
            set {
                this.currentEDocumentTemplateVersionIDField = value;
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
        
        public bool IsPrefillEnabled {
            get {
                return this.isPrefillEnabledField;
            }
            set {
                this.isPrefillEnabledField = value;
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
        
        public SignModes SignMode {
            get {
                return this.signModeField;
            }
            set {
                this.signModeField = value;
            }
        }
        
        public SignObjects SignObject {
            get {
                return this.signObjectField;
            }
            set {
                this.signObjectField = value;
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
        
        public bool IsPublished {
            get {
                return this.isPublishedField;
            }
            set {
                this.isPublishedField = value;
            }
        }
        
        public ValidationModes ForwardValidationMode {
            get {
                return this.forwardValidationModeField;
            }
            set {
                this.forwardValidationModeField = value;
            }
        }
        
        public ValidationModes BackwardValidationMode {
            get {
                return this.backwardValidationModeField;
            }
            set {
                this.backwardValidationModeField = value;
            }
        }
        
        public string VersionComment {
            get {
                return this.versionCommentField;
            }
            set {
                this.versionCommentField = value;
            }
        }
        
        public int VersionNumber {
            get {
                return this.versionNumberField;
            }
            set {
                this.versionNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] VersionBinary {
            get {
                return this.versionBinaryField;
            }
            set {
                this.versionBinaryField = value;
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
        
        public System.Guid CategoryId {
            get {
                return this.categoryIdField;
            }
            set {
                this.categoryIdField = value;
            }
        }
        
        public bool FriendlyPDFResponse {
            get {
                return this.friendlyPDFResponseField;
            }
            set {
                this.friendlyPDFResponseField = value;
            }
        }
        
        public bool FriendlyPDFPrint {
            get {
                return this.friendlyPDFPrintField;
            }
            set {
                this.friendlyPDFPrintField = value;
            }
        }
        
        public bool IsDeleted {
            get {
                return this.isDeletedField;
            }
            set {
                this.isDeletedField = value;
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
        public System.Nullable<System.Guid> SubTemplateId {
            get {
                return this.subTemplateIdField;
            }
            set {
                this.subTemplateIdField = value;
            }
        }
        
        public string DeviceName {
            get {
                return this.deviceNameField;
            }
            set {
                this.deviceNameField = value;
            }
        }
        
        public System.Guid DeviceId {
            get {
                return this.deviceIdField;
            }
            set {
                this.deviceIdField = value;
            }
        }
        
        public bool IsLocalized() {
            return this.Resources != null && this.Resources.Length > 1;
        }
        
        public System.Guid TemplateID {
            get {
                return eDocumentTemplateID;
            }
        }
        
        public string TemplateRepository {
            get {
                return TemplateRepositoryUrl;
            }
        }

        public bool IsShortNameNull() {
            return false;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class ReturnUrlOnConsumer {
        
        private System.Guid consumerIDField;
        
        private string sendUrlField;
        
        private string abortUrlField;
        
        private string saveUrlField;
        
        public System.Guid ConsumerID {
            get {
                return this.consumerIDField;
            }
            set {
                this.consumerIDField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public partial class DeleteProfile {
        
        private System.Nullable<int> loggedInDeleteSavedMinutesField;
        
        private System.Nullable<int> loggedInDeleteSubmittedMinutesField;
        
        private System.Nullable<int> anonymousDeleteSubmittedMinutesField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedInDeleteSavedMinutes {
            get {
                return this.loggedInDeleteSavedMinutesField;
            }
            set {
                this.loggedInDeleteSavedMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> LoggedInDeleteSubmittedMinutes {
            get {
                return this.loggedInDeleteSubmittedMinutesField;
            }
            set {
                this.loggedInDeleteSubmittedMinutesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> AnonymousDeleteSubmittedMinutes {
            get {
                return this.anonymousDeleteSubmittedMinutesField;
            }
            set {
                this.anonymousDeleteSubmittedMinutesField = value;
            }
        }
    }
}
