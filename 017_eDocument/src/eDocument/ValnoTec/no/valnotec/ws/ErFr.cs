using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.ServiceModel;
using System.Threading.Tasks;

namespace eDocument.ValnoTec.no.valnotec.ws
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://no/valnotec/saksys/grunndata/ws", ConfigurationName="belbeVex.ValnoTec.no.valnotec.ws.ErFr")]
    public interface ErFr
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentRollerFdatoResponse hentRollerFdato(hentRollerFdatoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentRollerFdatoResponse> hentRollerFdatoAsync(hentRollerFdatoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentOpplTilknRegisterResponse hentOpplTilknRegister(hentOpplTilknRegisterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentOpplTilknRegisterResponse> hentOpplTilknRegisterAsync(hentOpplTilknRegisterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		sokEnhetResponse sokEnhet(sokEnhetRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<sokEnhetResponse> sokEnhetAsync(sokEnhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentKonsernResponse hentKonsern(hentKonsernRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentKonsernResponse> hentKonsernAsync(hentKonsernRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentProkuraSignaturResponse hentProkuraSignatur(hentProkuraSignaturRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentProkuraSignaturResponse> hentProkuraSignaturAsync(hentProkuraSignaturRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentBasisdataMiniResponse hentBasisdataMini(hentBasisdataMiniRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentBasisdataMiniResponse> hentBasisdataMiniAsync(hentBasisdataMiniRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentRollerResponse hentRoller(hentRollerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentRollerResponse> hentRollerAsync(hentRollerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentEnBedriftVirksomhetResponse hentEnBedriftVirksomhet(hentEnBedriftVirksomhetRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentEnBedriftVirksomhetResponse> hentEnBedriftVirksomhetAsync(hentEnBedriftVirksomhetRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentBedrifterVirksomheterResponse hentBedrifterVirksomheter(hentBedrifterVirksomheterRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentBedrifterVirksomheterResponse> hentBedrifterVirksomheterAsync(hentBedrifterVirksomheterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentSaerligeOpplysningerResponse hentSaerligeOpplysninger(hentSaerligeOpplysningerRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentSaerligeOpplysningerResponse> hentSaerligeOpplysningerAsync(hentSaerligeOpplysningerRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentProkuraSignaturFdatoResponse hentProkuraSignaturFdato(hentProkuraSignaturFdatoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentProkuraSignaturFdatoResponse> hentProkuraSignaturFdatoAsync(hentProkuraSignaturFdatoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentRolleutskriftResponse hentRolleutskrift(hentRolleutskriftRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentRolleutskriftResponse> hentRolleutskriftAsync(hentRolleutskriftRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentBasisdataResponse hentBasisdata(hentBasisdataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentBasisdataResponse> hentBasisdataAsync(hentBasisdataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentBasisdataFdatoResponse hentBasisdataFdato(hentBasisdataFdatoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentBasisdataFdatoResponse> hentBasisdataFdatoAsync(hentBasisdataFdatoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentEndringsloggResponse hentEndringslogg(hentEndringsloggRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentEndringsloggResponse> hentEndringsloggAsync(hentEndringsloggRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		hentKontaktdataResponse hentKontaktdata(hentKontaktdataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
		System.Threading.Tasks.Task<hentKontaktdataResponse> hentKontaktdataAsync(hentKontaktdataRequest request);
    }
}
