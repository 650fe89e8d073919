#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/matrikkelenhet")]
    public partial class MatrikkelenhetMedTeigerTransfer {
        
        private MatrikkelenhetId matrikkelenhetIdField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public MatrikkelenhetId matrikkelenhetId {
            get {
                return this.matrikkelenhetIdField;
            }
            set {
                this.matrikkelenhetIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain", IsNullable=false)]
        public MatrikkelBubbleObject[] bubbleObjects {
            get {
                return this.bubbleObjectsField;
            }
            set {
                this.bubbleObjectsField = value;
            }
        }
    }
}
