using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace eDocument.Server.Administrator.eDocument.Server.Services {
  [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
  [SerializableAttribute()]
  [DebuggerStepThroughAttribute()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace="http://belbevex.example/")]
  [XmlIncludeAttribute(typeof(CoreServiceRequest))]
  [XmlIncludeAttribute(typeof(GetTemplatePdfRequest))]
  [XmlIncludeAttribute(typeof(GetTemplatesRequest))]
  [XmlIncludeAttribute(typeof(PublishResourcesRequest))]
  [XmlIncludeAttribute(typeof(PublishVersionRequest))]
  [XmlIncludeAttribute(typeof(PublishTemplateRequest))]
  [XmlIncludeAttribute(typeof(SetXslParamsRequest))]
  [XmlIncludeAttribute(typeof(GetXslParamsRequest))]
  [XmlIncludeAttribute(typeof(StatisticsServiceRequest))]
  [XmlIncludeAttribute(typeof(GetStatInstancesRequest))]
  [XmlIncludeAttribute(typeof(GetStatInstanceCountRequest))]
  [XmlIncludeAttribute(typeof(ExecuteProcessRequest))]
  [XmlIncludeAttribute(typeof(SetCurrentTemplateVersionRequest))]
  public abstract class Request {
    private string requestIDField;

    private Credentials credentialsField;

    private string uiCultureStringField;

    private string customerIdField;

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

    public string CustomerId {
      get {
        return this.customerIdField;
      }
      set {
        this.customerIdField = value;
      }
    }
  }
}
