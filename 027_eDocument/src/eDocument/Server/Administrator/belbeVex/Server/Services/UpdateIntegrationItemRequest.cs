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
  public class UpdateIntegrationItemRequest {
    private IntegrationItem[] integrationItemField;

    public IntegrationItem[] IntegrationItem {
      get {
        return this.integrationItemField;
      }
      set {
        this.integrationItemField = value;
      }
    }
  }
}
