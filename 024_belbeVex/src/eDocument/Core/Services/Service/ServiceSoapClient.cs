namespace eDocument.Core.Services.Service
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AuthenticateConsumerCompletedEventHandler(object sender, AuthenticateConsumerCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTemplatesCompletedEventHandler(object sender, GetTemplatesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetEDocumentTemplateCompletedEventHandler(object sender, GetEDocumentTemplateCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetRequiredSecurityLevelCompletedEventHandler(object sender, GetRequiredSecurityLevelCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstancesCompletedEventHandler(object sender, GetInstancesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceCompletedEventHandler(object sender, GetInstanceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceMetaCompletedEventHandler(object sender, GetInstanceMetaCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCategoriesCompletedEventHandler(object sender, GetCategoriesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetServerVersionCompletedEventHandler(object sender, GetServerVersionCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void DeleteInstanceCompletedEventHandler(object sender, DeleteInstanceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ChangeInstanceOwnerCompletedEventHandler(object sender, ChangeInstanceOwnerCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetXslParamsCompletedEventHandler(object sender, GetXslParamsCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetDevicesForTemplateCompletedEventHandler(object sender, GetDevicesForTemplateCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetAllDevicesCompletedEventHandler(object sender, GetAllDevicesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PublishVersionCompletedEventHandler(object sender, PublishVersionCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PublishTemplateCompletedEventHandler(object sender, PublishTemplateCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTemplatesWithDeviceCompletedEventHandler(object sender, GetTemplatesWithDeviceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetKommuneByZipCodeCompletedEventHandler(object sender, GetKommuneByZipCodeCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetKommuneByKommuneNrCompletedEventHandler(object sender, GetKommuneByKommuneNrCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void EnsureFormCompletedEventHandler(object sender, EnsureFormCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PreviewCompletedEventHandler(object sender, PreviewCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PreviewTemplateCompletedEventHandler(object sender, PreviewTemplateCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetZipCodesCompletedEventHandler(object sender, GetZipCodesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void DeleteSubmitUserDataCompletedEventHandler(object sender, DeleteSubmitUserDataCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetSubmitUserDataCompletedEventHandler(object sender, GetSubmitUserDataCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetExternalReferenceCompletedEventHandler(object sender, SetExternalReferenceCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetXslParamsCompletedEventHandler(object sender, SetXslParamsCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceXmlCompletedEventHandler(object sender, GetInstanceXmlCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceHtmlCompletedEventHandler(object sender, GetInstanceHtmlCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstancePdfCompletedEventHandler(object sender, GetInstancePdfCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTemplatePdfCompletedEventHandler(object sender, GetTemplatePdfCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceAttachmentCompletedEventHandler(object sender, GetInstanceAttachmentCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SearchInstanceContentCompletedEventHandler(object sender, SearchInstanceContentCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceFriendlyPdfCompletedEventHandler(object sender, GetInstanceFriendlyPdfCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetInstanceSignObjectsCompletedEventHandler(object sender, GetInstanceSignObjectsCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetPrefillDataCompletedEventHandler(object sender, SetPrefillDataCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetFlowRulesCompletedEventHandler(object sender, GetFlowRulesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetFlowRuleCompletedEventHandler(object sender, GetFlowRuleCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetFlowEndpointsByFlowProcessCompletedEventHandler(object sender, GetFlowEndpointsByFlowProcessCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetFlowEndpointCompletedEventHandler(object sender, GetFlowEndpointCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetConsumerContextCompletedEventHandler(object sender, GetConsumerContextCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetSubscriptionContextCompletedEventHandler(object sender, GetSubscriptionContextCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetActiveDirectoryUserPropertiesCompletedEventHandler(object sender, GetActiveDirectoryUserPropertiesCompletedEventArgs e);

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetRequiredSecurityLevelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetRequiredSecurityLevelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetRequiredSecurityLevelResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetRequiredSecurityLevelResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetDevicesForTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetDevicesForTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetDevicesForTemplateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetDevicesForTemplateResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetAllDevicesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetAllDevicesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetAllDevicesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetAllDevicesResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PublishVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal PublishVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PublishVersionResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PublishVersionResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PublishTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal PublishTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PublishTemplateResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PublishTemplateResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetTemplatesWithDeviceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetTemplatesWithDeviceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetTemplatesWithDeviceResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetTemplatesWithDeviceResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetKommuneByZipCodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetKommuneByZipCodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetZipCodesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetZipCodesResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetKommuneByKommuneNrCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetKommuneByKommuneNrCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetZipCodesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetZipCodesResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class PreviewTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal PreviewTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public PreviewEDocumentTemplateResourceContainerResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((PreviewEDocumentTemplateResourceContainerResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetZipCodesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetZipCodesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetZipCodesResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetZipCodesResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubmitUserDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetSubmitUserDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSubmitUserDataResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetSubmitUserDataResponse)(this.results[0]));
            }
        }
    }

    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    public class GetSubscriptionContextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal GetSubscriptionContextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetSubscriptionContextResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((GetSubscriptionContextResponse)(this.results[0]));
            }
        }
    }
}
