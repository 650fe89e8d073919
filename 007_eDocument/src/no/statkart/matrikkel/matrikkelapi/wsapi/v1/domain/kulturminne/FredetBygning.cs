namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="FredetBygning", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kulturminne")]
    public partial class FredetBygning : MatrikkelComponentWithHistory {
        
        private long idField;
        
        private string enkeltminnenummerField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.EnkeltminneArtKodeId enkeltminneArtKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.VernetypeKodeId vernetypeKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.KulturminnekategoriKodeId kategoriKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.BygningId bygningIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute]
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string enkeltminnenummer {
            get {
                return this.enkeltminnenummerField;
            }
            set {
                this.enkeltminnenummerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.EnkeltminneArtKodeId enkeltminneArtKodeId {
            get {
                return this.enkeltminneArtKodeIdField;
            }
            set {
                this.enkeltminneArtKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.VernetypeKodeId vernetypeKodeId {
            get {
                return this.vernetypeKodeIdField;
            }
            set {
                this.vernetypeKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.kulturminne.koder.KulturminnekategoriKodeId kategoriKodeId {
            get {
                return this.kategoriKodeIdField;
            }
            set {
                this.kategoriKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.bygning.domain.bygning.BygningId bygningId {
            get {
                return this.bygningIdField;
            }
            set {
                this.bygningIdField = value;
            }
        }
    }
}
