namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak {
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="SefrakRubrikk", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.AntallSkorsteinerRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.BygningerRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.EtasjetallRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FotohenvisningerRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FredningRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.HovedmalRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.MiljoOvervakingRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.NavnRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.ObjektnummerRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.RegistrertRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakKodelisteRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FasadeRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FunksjonRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.FysiskMiljoRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.KjellerRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.OpprinneligSosialtMiljoRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TakformRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TaktekkingRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TiderRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.UnderbygningKonstrRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.YtterveggRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakKodeRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.ForholdAndreHusRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.TidRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.VerdivurderingRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.SefrakReferanserRubrikk))]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.sefrak.VernevedtakRubrikk))]
    public class SefrakRubrikk : domain.MatrikkelComponent {
        
        private string merknadField;

        private bool usikkerField;
        
        [DataMember(EmitDefaultValue=false)]
        public string merknad {
            get {
                return this.merknadField;
            }
            set {
                this.merknadField = value;
            }
        }
        
        [DataMember()]
        public bool usikker {
            get {
                return this.usikkerField;
            }
            set {
                this.usikkerField = value;
            }
        }
    }
}
