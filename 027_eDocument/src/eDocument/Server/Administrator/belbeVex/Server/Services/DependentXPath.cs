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
  public class DependentXPath {
    private System.Guid xmlIntegrationDependentFieldValueIDField;

    private string nameField;

    private string xPathField;

    public System.Guid XmlIntegrationDependentFieldValueID {
      get {
        return this.xmlIntegrationDependentFieldValueIDField;
      }
      set {
        this.xmlIntegrationDependentFieldValueIDField = value;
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

    public string XPath {
      get {
        return this.xPathField;
      }
      set {
        this.xPathField = value;
      }
    }
  }
}
