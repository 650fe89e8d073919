#pragma warning disable 1591

namespace eDocument.Integration.Matrikkel.Services {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kodeliste")]
    public partial class KodelisteTransfer {
        
        private KodelisteId[] kodelisterIdsField;
        
        private MatrikkelBubbleObject[] bubbleObjectsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public KodelisteId[] kodelisterIds {
            get {
                return this.kodelisterIdsField;
            }
            set {
                this.kodelisterIdsField = value;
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
