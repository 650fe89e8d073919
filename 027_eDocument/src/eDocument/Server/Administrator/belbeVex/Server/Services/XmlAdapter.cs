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
  public class XmlAdapter {

    private string xPathParentField;

    private System.Guid xmlIntegrationDataAdapterIDField;

    private string itemXPathField;

    private KeyXPath keyXPathField;

    private DependentXPath[] dependentXPathField;

    private string nameField;

    private string xmlSourceField;

    private string createdOnField;

    private string commentField;

    private string xmlNamespacesField;

    public string XPathParent {
      get {
        return this.xPathParentField;
      }
      set {
        this.xPathParentField = value;
      }
    }

    public System.Guid XmlIntegrationDataAdapterID {
      get {
        return this.xmlIntegrationDataAdapterIDField;
      }
      set {
        this.xmlIntegrationDataAdapterIDField = value;
      }
    }

    public string ItemXPath {
      get {
        return this.itemXPathField;
      }
      set {
        this.itemXPathField = value;
      }
    }

    public KeyXPath KeyXPath {
      get {
        return this.keyXPathField;
      }
      set {
        this.keyXPathField = value;
      }
    }

    public DependentXPath[] DependentXPath {
      get {
        return this.dependentXPathField;
      }
      set {
        this.dependentXPathField = value;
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

    public string XmlSource {
      get {
        return this.xmlSourceField;
      }
      set {
        this.xmlSourceField = value;
      }
    }

    public string CreatedOn {
      get {
        return this.createdOnField;
      }
      set {
        this.createdOnField = value;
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

    public string XmlNamespaces {
      get {
        return this.xmlNamespacesField;
      }
      set {
        this.xmlNamespacesField = value;
      }
    }
  }
}
