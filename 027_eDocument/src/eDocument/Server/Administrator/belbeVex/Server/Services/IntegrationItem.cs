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
  public class IntegrationItem {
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
}
