/*
 * Holds the single boolean answer of a wrapped SOAP reply. WCF unwraps that answer from the named
 * wrapper element into the return field.
 */
namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.bygning {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="finnesAnnenBruksenhetMedSammeIdentResponse", WrapperNamespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", IsWrapped=true)]
    public partial class finnesAnnenBruksenhetMedSammeIdentResponse {
        /// <summary>
        /// Order 0 makes this the first body child. The @ escapes return, a C# keyword.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/bygning", Order=0)]
        public bool @return;

        /// <summary>
        /// WCF needs this empty constructor to create the object before filling it from the reply.
        /// </summary>
        public finnesAnnenBruksenhetMedSammeIdentResponse() {
        }

        public finnesAnnenBruksenhetMedSammeIdentResponse(bool @return) {
            this.@return = @return;
        }
    }
}
