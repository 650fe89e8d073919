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
  public class ResponseItemType {
    private System.Guid idField;

    private string nameField;

    private string commentField;

    private string typeNameField;

    private bool isHiddenField;

    private string captionField;

    public System.Guid Id {
      get {
        return this.idField;
      }
      set {
        this.idField = value;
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

    public string Comment {
      get {
        return this.commentField;
      }
      set {
        this.commentField = value;
      }
    }

    public string TypeName {
      get {
        return this.typeNameField;
      }
      set {
        this.typeNameField = value;
      }
    }

    public bool IsHidden {
      get {
        return this.isHiddenField;
      }
      set {
        this.isHiddenField = value;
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
  }
}
