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
  public class SetCurrentTemplateVersionRequest : Request {
    private System.Guid templateIdField;

    private System.Guid templateVersionIdField;

    public System.Guid TemplateId {
      get {
        return this.templateIdField;
      }
      set {
        this.templateIdField = value;
      }
    }

    public System.Guid TemplateVersionId {
      get {
        return this.templateVersionIdField;
      }
      set {
        this.templateVersionIdField = value;
      }
    }
  }
}
