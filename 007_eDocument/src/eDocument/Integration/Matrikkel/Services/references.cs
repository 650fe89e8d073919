namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune")]
    public partial class KommuneId : MatrikkelBubbleId {
    }
}

namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Envelope {
        
        private double minxField;
        
        private bool minxFieldSpecified;
        
        private double maxxField;
        
        private bool maxxFieldSpecified;
        
        private double minyField;
        
        private bool minyFieldSpecified;
        
        private double maxyField;
        
        private bool maxyFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double minx {
            get {
                return this.minxField;
            }
            set {
                this.minxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minxSpecified {
            get {
                return this.minxFieldSpecified;
            }
            set {
                this.minxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double maxx {
            get {
                return this.maxxField;
            }
            set {
                this.maxxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxxSpecified {
            get {
                return this.maxxFieldSpecified;
            }
            set {
                this.maxxFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double miny {
            get {
                return this.minyField;
            }
            set {
                this.minyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minySpecified {
            get {
                return this.minyFieldSpecified;
            }
            set {
                this.minyFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public double maxy {
            get {
                return this.maxyField;
            }
            set {
                this.maxyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxySpecified {
            get {
                return this.maxyFieldSpecified;
            }
            set {
                this.maxyFieldSpecified = value;
            }
        }
    }
}

namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class SelectionRectangle {
        
        private Point lowerLeftField;

        private Point upperRightField;

        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public Point lowerLeft {
            get {
                return this.lowerLeftField;
            }
            set {
                this.lowerLeftField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public Point upperRight {
            get {
                return this.upperRightField;
            }
            set {
                this.upperRightField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
    }
}

namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Point {
        
        private double xField;
        
        private bool xFieldSpecified;
        
        private double yField;
        
        private bool yFieldSpecified;
        
        private double zField;
        
        private bool zFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public double x {
            get {
                return this.xField;
            }
            set {
                this.xField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool xSpecified {
            get {
                return this.xFieldSpecified;
            }
            set {
                this.xFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public double y {
            get {
                return this.yField;
            }
            set {
                this.yField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ySpecified {
            get {
                return this.yFieldSpecified;
            }
            set {
                this.yFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public double z {
            get {
                return this.zField;
            }
            set {
                this.zField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zSpecified {
            get {
                return this.zFieldSpecified;
            }
            set {
                this.zFieldSpecified = value;
            }
        }
    }
}

namespace eDocument.Integration.Matrikkel.Services {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri/koder")]
    public partial class KoordinatsystemKodeId : MatrikkelEnumKodeId {
    }
}
