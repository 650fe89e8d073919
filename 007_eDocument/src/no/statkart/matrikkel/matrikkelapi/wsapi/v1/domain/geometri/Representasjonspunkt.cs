using System.Diagnostics;
using System.Runtime.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Representasjonspunkt", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    public partial class Representasjonspunkt : MatrikkelComponent
    {
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        private Position positionField;
        
        private Posisjonskvalitet kvalitetField;
        
        private KoordinatkvalitetKodeId koordinatkvalitetKodeIdField;
        
        private bool stedfestingVerifisertField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public KoordinatsystemKodeId originalKoordinatsystemKodeId {
            get {
                return this.originalKoordinatsystemKodeIdField;
            }
            set {
                this.originalKoordinatsystemKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public Position position {
            get {
                return this.positionField;
            }
            set {
                this.positionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public Posisjonskvalitet kvalitet {
            get {
                return this.kvalitetField;
            }
            set {
                this.kvalitetField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public KoordinatkvalitetKodeId koordinatkvalitetKodeId {
            get {
                return this.koordinatkvalitetKodeIdField;
            }
            set {
                this.koordinatkvalitetKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public bool stedfestingVerifisert {
            get {
                return this.stedfestingVerifisertField;
            }
            set {
                this.stedfestingVerifisertField = value;
            }
        }
    }
}
