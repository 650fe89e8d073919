using eDocument.Server.Properties;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace eDocument.Server.ServerServiceProxy
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name = "ServerServiceSoap", Namespace = "http://tempservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Response))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Request))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Xsl))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public partial class ServerService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        private System.Threading.SendOrPostCallback SynchronizeTemplateRepositoryOperationCompleted;

        private System.Threading.SendOrPostCallback RegisterSynchronizeTemplateRepositoryErrorOperationCompleted;

        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ServerService()
        {
            this.Url = global::eDocument.Server.Properties.Settings.Default.eDocument_Server_ServerServiceProxy_ServerService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true))
            {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else
            {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url
        {
            get
            {
                return base.Url;
            }
            set
            {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true)
                            && (this.useDefaultCredentialsSetExplicitly == false))
                            && (this.IsLocalFileSystemWebService(value) == false)))
                {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }

        public new bool UseDefaultCredentials
        {
            get
            {
                return base.UseDefaultCredentials;
            }
            set
            {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        /// <remarks/>
        public event SynchronizeTemplateRepositoryCompletedEventHandler SynchronizeTemplateRepositoryCompleted;

        /// <remarks/>
        public event RegisterSynchronizeTemplateRepositoryErrorCompletedEventHandler RegisterSynchronizeTemplateRepositoryErrorCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempservice.example/SynchronizeTemplateRepository", RequestNamespace = "http://tempservice.example/", ResponseNamespace = "http://tempservice.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SynchronizeTemplateRepositoryResponse SynchronizeTemplateRepository(SynchronizeTemplateRepositoryRequest request)
        {
            object[] results = this.Invoke("SynchronizeTemplateRepository", new object[] {
                        request});
            return ((SynchronizeTemplateRepositoryResponse)(results[0]));
        }

        /// <remarks/>
        public void SynchronizeTemplateRepositoryAsync(SynchronizeTemplateRepositoryRequest request)
        {
            this.SynchronizeTemplateRepositoryAsync(request, null);
        }

        /// <remarks/>
        public void SynchronizeTemplateRepositoryAsync(SynchronizeTemplateRepositoryRequest request, object userState)
        {
            if ((this.SynchronizeTemplateRepositoryOperationCompleted == null))
            {
                this.SynchronizeTemplateRepositoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSynchronizeTemplateRepositoryOperationCompleted);
            }
            this.InvokeAsync("SynchronizeTemplateRepository", new object[] {
                        request}, this.SynchronizeTemplateRepositoryOperationCompleted, userState);
        }

        private void OnSynchronizeTemplateRepositoryOperationCompleted(object arg)
        {
            if ((this.SynchronizeTemplateRepositoryCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SynchronizeTemplateRepositoryCompleted(this, new SynchronizeTemplateRepositoryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempservice.example/RegisterSynchronizeTemplateRepositoryError", RequestNamespace = "http://tempservice.example/", ResponseNamespace = "http://tempservice.example/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RegisterSynchronizeTemplateRepositoryErrorResponse RegisterSynchronizeTemplateRepositoryError(RegisterSynchronizeTemplateRepositoryErrorRequest request)
        {
            object[] results = this.Invoke("RegisterSynchronizeTemplateRepositoryError", new object[] {
                        request});
            return ((RegisterSynchronizeTemplateRepositoryErrorResponse)(results[0]));
        }

        /// <remarks/>
        public void RegisterSynchronizeTemplateRepositoryErrorAsync(RegisterSynchronizeTemplateRepositoryErrorRequest request)
        {
            this.RegisterSynchronizeTemplateRepositoryErrorAsync(request, null);
        }

        /// <remarks/>
        public void RegisterSynchronizeTemplateRepositoryErrorAsync(RegisterSynchronizeTemplateRepositoryErrorRequest request, object userState)
        {
            if ((this.RegisterSynchronizeTemplateRepositoryErrorOperationCompleted == null))
            {
                this.RegisterSynchronizeTemplateRepositoryErrorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterSynchronizeTemplateRepositoryErrorOperationCompleted);
            }
            this.InvokeAsync("RegisterSynchronizeTemplateRepositoryError", new object[] {
                        request}, this.RegisterSynchronizeTemplateRepositoryErrorOperationCompleted, userState);
        }

        private void OnRegisterSynchronizeTemplateRepositoryErrorOperationCompleted(object arg)
        {
            if ((this.RegisterSynchronizeTemplateRepositoryErrorCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterSynchronizeTemplateRepositoryErrorCompleted(this, new RegisterSynchronizeTemplateRepositoryErrorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        public new void CancelAsync(object userState)
        {
            base.CancelAsync(userState);
        }

        private bool IsLocalFileSystemWebService(string url)
        {
            if (((url == null)
                        || (url == string.Empty)))
            {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024)
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)))
            {
                return true;
            }
            return false;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RegisterSynchronizeTemplateRepositoryErrorRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SynchronizeTemplateRepositoryRequest))]
    public abstract partial class Request
    {
        private string requestIDField;

        private Credentials credentialsField;

        private string uiCultureStringField;

        private string customerIdField;

        /// <remarks/>
        public string RequestID
        {
            get
            {
                return this.requestIDField;
            }
            set
            {
                this.requestIDField = value;
            }
        }

        /// <remarks/>
        public Credentials Credentials
        {
            get
            {
                return this.credentialsField;
            }
            set
            {
                this.credentialsField = value;
            }
        }

        /// <remarks/>
        public string UiCultureString
        {
            get
            {
                return this.uiCultureStringField;
            }
            set
            {
                this.uiCultureStringField = value;
            }
        }

        /// <remarks/>
        public string CustomerId
        {
            get
            {
                return this.customerIdField;
            }
            set
            {
                this.customerIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class TemplateNames
    {

        private System.Guid idField;

        private System.Guid templateIdField;

        private string cultureCodeField;

        private string nameField;

        /// <remarks/>
        public System.Guid Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public System.Guid TemplateId
        {
            get
            {
                return this.templateIdField;
            }
            set
            {
                this.templateIdField = value;
            }
        }

        /// <remarks/>
        public string CultureCode
        {
            get
            {
                return this.cultureCodeField;
            }
            set
            {
                this.cultureCodeField = value;
            }
        }

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ResourceValue
    {

        private System.Guid idField;

        private System.Guid resourceKeyIdField;

        private string valueField;

        private System.Guid customerIdField;

        private System.Guid resourceCultureIdField;

        private bool isBaseValueField;

        /// <remarks/>
        public System.Guid Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public System.Guid ResourceKeyId
        {
            get
            {
                return this.resourceKeyIdField;
            }
            set
            {
                this.resourceKeyIdField = value;
            }
        }

        /// <remarks/>
        public string Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        /// <remarks/>
        public System.Guid CustomerId
        {
            get
            {
                return this.customerIdField;
            }
            set
            {
                this.customerIdField = value;
            }
        }

        /// <remarks/>
        public System.Guid ResourceCultureId
        {
            get
            {
                return this.resourceCultureIdField;
            }
            set
            {
                this.resourceCultureIdField = value;
            }
        }

        /// <remarks/>
        public bool IsBaseValue
        {
            get
            {
                return this.isBaseValueField;
            }
            set
            {
                this.isBaseValueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ResourceKey
    {

        private System.Guid idField;

        private string keyField;

        private string descriptionField;

        private System.Guid resourceCategoryIdField;

        private System.Nullable<System.Guid> customerIdField;

        /// <remarks/>
        public System.Guid Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        /// <remarks/>
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        public System.Guid ResourceCategoryId
        {
            get
            {
                return this.resourceCategoryIdField;
            }
            set
            {
                this.resourceCategoryIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<System.Guid> CustomerId
        {
            get
            {
                return this.customerIdField;
            }
            set
            {
                this.customerIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class XslOnDestinationSystem
    {

        private System.Guid xslIdField;

        private System.Guid destinationSystemIdField;

        /// <remarks/>
        public System.Guid XslId
        {
            get
            {
                return this.xslIdField;
            }
            set
            {
                this.xslIdField = value;
            }
        }

        /// <remarks/>
        public System.Guid DestinationSystemId
        {
            get
            {
                return this.destinationSystemIdField;
            }
            set
            {
                this.destinationSystemIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class ActionOnProcess
    {

        private System.Guid idField;

        private System.Guid actionIdField;

        private System.Guid processIdField;

        private int sequenceField;

        private bool isAsyncField;

        private string commentField;

        private Action actionField;

        private Process processField;

        /// <remarks/>
        public System.Guid Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public System.Guid ActionId
        {
            get
            {
                return this.actionIdField;
            }
            set
            {
                this.actionIdField = value;
            }
        }

        /// <remarks/>
        public System.Guid ProcessId
        {
            get
            {
                return this.processIdField;
            }
            set
            {
                this.processIdField = value;
            }
        }

        /// <remarks/>
        public int Sequence
        {
            get
            {
                return this.sequenceField;
            }
            set
            {
                this.sequenceField = value;
            }
        }

        /// <remarks/>
        public bool IsAsync
        {
            get
            {
                return this.isAsyncField;
            }
            set
            {
                this.isAsyncField = value;
            }
        }

        /// <remarks/>
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        /// <remarks/>
        public Action Action
        {
            get
            {
                return this.actionField;
            }
            set
            {
                this.actionField = value;
            }
        }

        /// <remarks/>
        public Process Process
        {
            get
            {
                return this.processField;
            }
            set
            {
                this.processField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://tempservice.example/")]
    public partial class Action
    {

        private System.Guid idField;

        private System.Guid actionTypeIdField;

        private string nameField;

        private System.DateTime createdOnField;

        private string commentField;

        private System.Guid customerIdField;

        private bool isWizardCreatedField;

        /// <remarks/>
        public System.Guid Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        public System.Guid ActionTypeId
        {
            get
            {
                return this.actionTypeIdField;
            }
            set
            {
                this.actionTypeIdField = value;
            }
        }

        /// <remarks/>
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        public System.DateTime CreatedOn
        {
            get
            {
                return this.createdOnField;
            }
            set
            {
                this.createdOnField = value;
            }
        }

        /// <remarks/>
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        /// <remarks/>
        public System.Guid CustomerId
        {
            get
            {
                return this.customerIdField;
            }
            set
            {
                this.customerIdField = value;
            }
        }

        /// <remarks/>
        public bool IsWizardCreated
        {
            get
            {
                return this.isWizardCreatedField;
            }
            set
            {
                this.isWizardCreatedField = value;
            }
        }
    }
}
