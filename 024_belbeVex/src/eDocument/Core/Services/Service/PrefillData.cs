namespace eDocument.Core.Services.Service {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://docservice.example/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PrefillData {
        
        private string codeField;
        
        private string valueField;

        public PrefillData() {
        }

        public PrefillData(string code, string value) {
            if (code == null) throw new System.ArgumentNullException("code");
            if (value == null) throw new System.ArgumentNullException("value");
            
            this.codeField = code;
            this.valueField = value;
        }
        
        /// <summary>The Code property.</summary>
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <summary>The Value property.</summary>
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
