namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.sefrak
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinneIdsForIdents", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinneIdsForIdentsRequest
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.SefrakIdent[] sefrakIdents;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSefrakMinneIdsForIdentsRequest()
        {
        }

        public findSefrakMinneIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.SefrakIdent[] sefrakIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.sefrakIdents = sefrakIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinneIdsForIdentsResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinneIdsForIdentsResponse
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.SefrakIdentTilSefrakMinneIdMapEntry[] @return;

        public findSefrakMinneIdsForIdentsResponse()
        {
        }

        public findSefrakMinneIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.SefrakIdentTilSefrakMinneIdMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinnerForBygg", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinnerForByggRequest
    {

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.ByggId byggId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSefrakMinnerForByggRequest()
        {
        }

        public findSefrakMinnerForByggRequest(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggId = byggId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinnerForByggResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinnerForByggResponse
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.SefrakMinneId[] @return;

        public findSefrakMinnerForByggResponse()
        {
        }

        public findSefrakMinnerForByggResponse(eDocument.Integration.Matrikkel.Services.SefrakMinneId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinnerForByggList", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinnerForByggListRequest
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/bygning", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.ByggId[] byggIdList;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSefrakMinnerForByggListRequest()
        {
        }

        public findSefrakMinnerForByggListRequest(eDocument.Integration.Matrikkel.Services.ByggId[] byggIdList, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggIdList = byggIdList;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakMinnerForByggListResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakMinnerForByggListResponse
    {

        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/sefrak", IsNullable = false)]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.ByggIdTilSefrakMinneIdsMapEntry[] @return;

        public findSefrakMinnerForByggListResponse()
        {
        }

        public findSefrakMinnerForByggListResponse(eDocument.Integration.Matrikkel.Services.ByggIdTilSefrakMinneIdsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakminnerForBygning", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakminnerForBygningRequest
    {

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.ByggId byggId;

        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findSefrakminnerForBygningRequest()
        {
        }

        public findSefrakminnerForBygningRequest(eDocument.Integration.Matrikkel.Services.ByggId byggId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.byggId = byggId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "findSefrakminnerForBygningResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", IsWrapped = true)]
    public class findSefrakminnerForBygningResponse
    {

        [System.Xml.Serialization.XmlElementAttribute("return")]
        [MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/sefrak", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.SefrakMinneId[] @return;

        public findSefrakminnerForBygningResponse()
        {
        }

        public findSefrakminnerForBygningResponse(eDocument.Integration.Matrikkel.Services.SefrakMinneId[] @return)
        {
            this.@return = @return;
        }
    }
}
