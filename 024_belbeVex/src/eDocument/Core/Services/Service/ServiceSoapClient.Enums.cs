namespace eDocument.Core.Services.Service
{
    using System;
    using System.CodeDom.Compiler;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum Mode {
        
        Design,
        
        Render,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum IntegrationItemSource {
        
        UserInput,
        
        XmlSource,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum PkiProvider {
        
        Undefined,
        
        BankID,
        
        Buypass,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum SignModes {
        
        Undefined,
        
        NoSign,
        
        SignSubmit,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum SignObjects {
        
        Undefined,
        
        XmlResponse,
        
        PdfResponse,
        
        MimeLioPdfResponse,
        
        LiveCyclePdfResponse,
    }

    [GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [SerializableAttribute()]
    [XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum ValidationModes {
        
        Undefined,
        
        Strict,
        
        Elmer,
        
        None,
        
        Mandatory,
    }
}
