using System.Diagnostics;
using System.Runtime.Serialization;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder;
using no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CurveSegment", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/geometri")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Arc))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Polyline))]
    public partial class CurveSegment : MatrikkelComponent
    {
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrensepunktId startpunktIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrensepunktId endpunktIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatsystemKodeId koordinatsystemKodeIdField;
        
        private no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatsystemKodeId originalKoordinatsystemKodeIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrensepunktId startpunktId {
            get {
                return this.startpunktIdField;
            }
            set {
                this.startpunktIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.matrikkelenhet.TeiggrensepunktId endpunktId {
            get {
                return this.endpunktIdField;
            }
            set {
                this.endpunktIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatsystemKodeId koordinatsystemKodeId {
            get {
                return this.koordinatsystemKodeIdField;
            }
            set {
                this.koordinatsystemKodeIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public no.statkart.matrikkel.matrikkelapi.wsapi.v1.domain.geometri.koder.KoordinatsystemKodeId originalKoordinatsystemKodeId {
            get {
                return this.originalKoordinatsystemKodeIdField;
            }
            set {
                this.originalKoordinatsystemKodeIdField = value;
            }
        }
    }
}
