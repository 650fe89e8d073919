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
  public class DependentValue {
    private string fieldNameField;

    private string fieldValueField;

    private System.Guid dependentValueIDField;

    private System.Guid keyValueIDField;

    public string FieldName {
      get {
        return this.fieldNameField;
      }
      set {
        this.fieldNameField = value;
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
  }
}
