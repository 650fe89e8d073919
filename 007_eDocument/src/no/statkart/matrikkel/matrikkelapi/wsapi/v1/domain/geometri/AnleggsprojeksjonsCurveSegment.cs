using System.Diagnostics;
using System.Runtime.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AnleggsprojeksjonsCurveSegment", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnleggsprojeksjonsArc))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnleggsprojeksjonsPolyline))]
    public partial class AnleggsprojeksjonsCurveSegment : MatrikkelComponent
    {
        private KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        private AnleggsprojeksjonspunktId startpunktIdField;
        
        private AnleggsprojeksjonspunktId endpunktIdField;
        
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
        public AnleggsprojeksjonspunktId startpunktId {
            get {
                return this.startpunktIdField;
            }
            set {
                this.startpunktIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public AnleggsprojeksjonspunktId endpunktId {
            get {
                return this.endpunktIdField;
            }
            set {
                this.endpunktIdField = value;
            }
        }
    }
}
