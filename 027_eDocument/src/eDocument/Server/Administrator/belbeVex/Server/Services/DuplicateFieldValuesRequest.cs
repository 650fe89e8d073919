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
  public class DuplicateFieldValuesRequest {

    private string oldFieldRelationNameField;

    private System.Guid oldSubscriptionIDField;

    private System.Guid newEDocumentTemplateIDField;

    private System.Guid newSubscriptionIDField;

    private string newFieldRelationNameField;

    private System.Guid parentKeyValueIDField;

    public string OldFieldRelationName {
      get {
        return this.oldFieldRelationNameField;
      }
      set {
        this.oldFieldRelationNameField = value;
      }
    }

    public System.Guid OldSubscriptionID {
      get {
        return this.oldSubscriptionIDField;
      }
      set {
        this.oldSubscriptionIDField = value;
      }
    }

    public System.Guid NewEDocumentTemplateID {
      get {
        return this.newEDocumentTemplateIDField;
      }
      set {
        this.newEDocumentTemplateIDField = value;
      }
    }

    public System.Guid NewSubscriptionID {
      get {
        return this.newSubscriptionIDField;
      }
      set {
        this.newSubscriptionIDField = value;
      }
    }

    public string NewFieldRelationName {
      get {
        return this.newFieldRelationNameField;
      }
      set {
        this.newFieldRelationNameField = value;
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
  }
}
