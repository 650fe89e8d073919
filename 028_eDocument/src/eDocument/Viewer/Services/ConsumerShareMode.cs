namespace eDocument.Viewer.Services {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    public enum ConsumerShareMode {
        
        /// <remarks/>
        NoShare,
        
        /// <remarks/>
        ShareInstancesAndPrefillData,
    }
}
