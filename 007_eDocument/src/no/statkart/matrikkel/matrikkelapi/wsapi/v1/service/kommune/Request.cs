using System.Xml.Serialization;

namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findKommuneIdsForIdents", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findKommuneIdsForIdentsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findKommuneIdsForIdentsRequest()
        {
        }

        public findKommuneIdsForIdentsRequest(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIdents = kommuneIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findKommuneIdsForIdentsResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findKommuneIdsForIdentsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdMapEntry[] @return;

        public findKommuneIdsForIdentsResponse()
        {
        }

        public findKommuneIdsForIdentsResponse(eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleFylker", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleFylkerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findAlleFylkerRequest()
        {
        }

        public findAlleFylkerRequest(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleFylkerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleFylkerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.FylkeId[] @return;

        public findAlleFylkerResponse()
        {
        }

        public findAlleFylkerResponse(eDocument.Integration.Matrikkel.Services.FylkeId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleKommuner", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleKommunerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findAlleKommunerRequest()
        {
        }

        public findAlleKommunerRequest(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleKommunerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleKommunerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneId[] @return;

        public findAlleKommunerResponse()
        {
        }

        public findAlleKommunerResponse(eDocument.Integration.Matrikkel.Services.KommuneId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findNavarendeKommunenummerForKommunernummer", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findNavarendeKommunenummerForKommunernummerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findNavarendeKommunenummerForKommunernummerRequest()
        {
        }

        public findNavarendeKommunenummerForKommunernummerRequest(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIdent = kommuneIdent;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findNavarendeKommunenummerForKommunernummerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findNavarendeKommunenummerForKommunernummerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] @return;

        public findNavarendeKommunenummerForKommunernummerResponse()
        {
        }

        public findNavarendeKommunenummerForKommunernummerResponse(eDocument.Integration.Matrikkel.Services.KommuneIdent[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findNavarendeKommunenummreForKommunernummer", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findNavarendeKommunenummreForKommunernummerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findNavarendeKommunenummreForKommunernummerRequest()
        {
        }

        public findNavarendeKommunenummreForKommunernummerRequest(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIdents = kommuneIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findNavarendeKommunenummreForKommunernummerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findNavarendeKommunenummreForKommunernummerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] @return;

        public findNavarendeKommunenummreForKommunernummerResponse()
        {
        }

        public findNavarendeKommunenummreForKommunernummerResponse(eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findForrigeKommunenummerForKommunenummer", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findForrigeKommunenummerForKommunenummerRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findForrigeKommunenummerForKommunenummerRequest()
        {
        }

        public findForrigeKommunenummerForKommunenummerRequest(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIdent = kommuneIdent;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findForrigeKommunenummerForKommunenummerResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findForrigeKommunenummerForKommunenummerResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] @return;

        public findForrigeKommunenummerForKommunenummerResponse()
        {
        }

        public findForrigeKommunenummerForKommunenummerResponse(eDocument.Integration.Matrikkel.Services.KommuneIdent[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findForrigeKommunenummerForKommunenumre", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findForrigeKommunenummerForKommunenumreRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findForrigeKommunenummerForKommunenumreRequest()
        {
        }

        public findForrigeKommunenummerForKommunenumreRequest(eDocument.Integration.Matrikkel.Services.KommuneIdent[] kommuneIdents, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIdents = kommuneIdents;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findForrigeKommunenummerForKommunenumreResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findForrigeKommunenummerForKommunenumreResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("entry", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] @return;

        public findForrigeKommunenummerForKommunenumreResponse()
        {
        }

        public findForrigeKommunenummerForKommunenumreResponse(eDocument.Integration.Matrikkel.Services.KommuneIdentTilKommuneIdentsMapEntry[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findUtgatteKommuneIdsForKommuneIds", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findUtgatteKommuneIdsForKommuneIdsRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findUtgatteKommuneIdsForKommuneIdsRequest()
        {
        }

        public findUtgatteKommuneIdsForKommuneIdsRequest(eDocument.Integration.Matrikkel.Services.KommuneId[] kommuneIds, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.kommuneIds = kommuneIds;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findUtgatteKommuneIdsForKommuneIdsResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findUtgatteKommuneIdsForKommuneIdsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneId[] @return;

        public findUtgatteKommuneIdsForKommuneIdsResponse()
        {
        }

        public findUtgatteKommuneIdsForKommuneIdsResponse(eDocument.Integration.Matrikkel.Services.KommuneId[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleFylkerDTO", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleFylkerDTORequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findAlleFylkerDTORequest()
        {
        }

        public findAlleFylkerDTORequest(eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findAlleFylkerDTOResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findAlleFylkerDTOResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.FylkeDTO[] @return;

        public findAlleFylkerDTOResponse()
        {
        }

        public findAlleFylkerDTOResponse(eDocument.Integration.Matrikkel.Services.FylkeDTO[] @return)
        {
            this.@return = @return;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findKommuneDTOsForFylke", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findKommuneDTOsForFylkeRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        public eDocument.Integration.Matrikkel.Services.FylkeId fylkeId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 1)]
        public eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext;

        public findKommuneDTOsForFylkeRequest()
        {
        }

        public findKommuneDTOsForFylkeRequest(eDocument.Integration.Matrikkel.Services.FylkeId fylkeId, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext)
        {
            this.fylkeId = fylkeId;
            this.matrikkelContext = matrikkelContext;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "findKommuneDTOsForFylkeResponse", WrapperNamespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", IsWrapped = true)]
    public class findKommuneDTOsForFylkeResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("item", Namespace = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain/kommune", IsNullable = false)]
        public eDocument.Integration.Matrikkel.Services.KommuneDTO[] @return;

        public findKommuneDTOsForFylkeResponse()
        {
        }

        public findKommuneDTOsForFylkeResponse(eDocument.Integration.Matrikkel.Services.KommuneDTO[] @return)
        {
            this.@return = @return;
        }
    }
}
