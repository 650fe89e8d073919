/*
 * Declares the client side of a remote SOAP service that answers lookups on municipality and
 * county data. Each method pairs a .NET signature with a SOAP Action and ReplyAction, so a WCF
 * channel or proxy built on this interface knows which message to send and which reply to expect.
 * Operations come in pairs: a synchronous method with the fault, serializer and known-type
 * attributes, and a Task-returning Async twin with the same Action strings. Some operations pass
 * their arguments and result directly, while others wrap them in unqualified request and response
 * types. The interface holds no state, so no call depends on an earlier one.
 */
namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune {
    
    
    /// <summary>
    /// GeneratedCode marks the interface as produced by the WCF tooling. ServiceContract's
    /// Namespace is the XML namespace of the operation messages. ConfigurationName is the name a
    /// client endpoint's contract setting in configuration must match, so renaming it without
    /// updating configuration leaves no endpoint to bind this contract to.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune", ConfigurationName="no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.kommune.KommuneService")]
    public interface KommuneService {
        
        /// <summary>
        /// Each Action string is split into two concatenated literals, with the break just after
        /// the leading "f" of the operation name, so a text search for the whole operation name
        /// will not find it. The fault contract maps a SOAP fault with Action
        /// ".../findKommuneIdForIdent/Fault/ServiceException" to
        /// FaultException&lt;ServiceFaultInfo&gt;. XmlSerializerFormat makes WCF use XmlSerializer
        /// instead of DataContractSerializer. The six ServiceKnownType entries let those types be
        /// serialized where the declared parameter or return type does not name them.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdForIdentResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdForIdent/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.KommuneId findKommuneIdForIdent(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);

        /// <summary>
        /// Async twin of findKommuneIdForIdent. Its Action and ReplyAction must stay identical to
        /// the synchronous method's, or WCF rejects the contract when it loads it. Only the
        /// OperationContract and the "return" name are declared here. The fault, format and
        /// known-type attributes sit on the synchronous method. A fault or transport error shows up
        /// when the returned task is awaited, not when the method is called.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdForIdentRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdForIdentResponse")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        global::System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommuneId> findKommuneIdForIdentAsync(eDocument.Integration.Matrikkel.Services.KommuneIdent kommuneIdent, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);

        /// <summary>
        /// Unlike findKommuneIdForIdent, this operation takes a single
        /// findKommuneIdsForIdentsRequest and returns a findKommuneIdsForIdentsResponse. The body
        /// of each message is laid out by those wrapper types, not by the method's parameter names.
        /// Its fault, serializer and known-type attributes repeat those of every other synchronous
        /// operation. Only the Action, the fault Action and the wrapper types differ.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdsForIdentsResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdsForIdents/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findKommuneIdsForIdentsResponse findKommuneIdsForIdents(findKommuneIdsForIdentsRequest request);

        /// <summary>
        /// Task-based form of findKommuneIdsForIdents. It shares the same Action pair and the same
        /// request and response wrapper types. No MessageParameter is needed on the return, because
        /// the response type defines the reply body.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdsForIdentsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneIdsForIdentsResponse")]
        global::System.Threading.Tasks.Task<findKommuneIdsForIdentsResponse> findKommuneIdsForIdentsAsync(findKommuneIdsForIdentsRequest request);

        /// <summary>
        /// The request and response are wrapped in findAlleFylkerRequest and
        /// findAlleFylkerResponse. Because the whole message is carried by those types, what the
        /// call sends and what it returns are decided there, not by this signature. A fault arrives
        /// as FaultException&lt;ServiceFaultInfo&gt; with the Action
        /// ".../findAlleFylker/Fault/ServiceException".
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylker/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAlleFylkerResponse findAlleFylker(findAlleFylkerRequest request);

        /// <summary>
        /// Awaitable twin of findAlleFylker, sharing its Action and ReplyAction. If one of the two
        /// Action strings changed and the other did not, the pair would no longer map to one
        /// operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerResponse")]
        global::System.Threading.Tasks.Task<findAlleFylkerResponse> findAlleFylkerAsync(findAlleFylkerRequest request);

        /// <summary>
        /// Same shape as findAlleFylker: one request wrapper in and one response wrapper out. The
        /// fault, XmlSerializer format and six known types are declared the same way. Only the
        /// operation name inside the Action strings and the fault Action differ.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleKommunerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleKommunerResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleKommuner/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAlleKommunerResponse findAlleKommuner(findAlleKommunerRequest request);

        /// <summary>
        /// Async twin of findAlleKommuner. It reuses the findAlleKommunerRequest and
        /// findAlleKommunerResponse wrapper types and the same Action pair.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleKommunerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleKommunerResponse")]
        global::System.Threading.Tasks.Task<findAlleKommunerResponse> findAlleKommunerAsync(findAlleKommunerRequest request);

        /// <summary>
        /// Note the spelling "Kommunernummer" in the operation name and Action. It must match the
        /// remote service's action exactly, so it stays as written. This singular "Kommunenummer"
        /// operation is separate from findNavarendeKommunenummreForKommunernummer below. Each has
        /// its own Action strings and its own request and response types, so calling one never
        /// reaches the other.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummerForKommunernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummerForKommunernummerResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummerForKommunernummer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findNavarendeKommunenummerForKommunernummerResponse findNavarendeKommunenummerForKommunernummer(findNavarendeKommunenummerForKommunernummerRequest request);

        /// <summary>
        /// Task-returning form of findNavarendeKommunenummerForKommunernummer. Its Action and
        /// ReplyAction are copied exactly from the synchronous declaration, including the
        /// "Kommunernummer" spelling.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummerForKommunernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummerForKommunernummerResponse")]
        global::System.Threading.Tasks.Task<findNavarendeKommunenummerForKommunernummerResponse> findNavarendeKommunenummerForKommunernummerAsync(findNavarendeKommunenummerForKommunernummerRequest request);

        /// <summary>
        /// The name differs from the operation above only in "Kommunenummre" versus
        /// "Kommunenummer". It has distinct Action, fault Action, request and response types.
        /// Swapping the two request types would compile only if they were compatible, and would
        /// send a different SOAP action than intended.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummreForKommunernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummreForKommunernummerResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummreForKommunernummer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findNavarendeKommunenummreForKommunernummerResponse findNavarendeKommunenummreForKommunernummer(findNavarendeKommunenummreForKommunernummerRequest request);

        /// <summary>
        /// Async twin of findNavarendeKommunenummreForKommunernummer, with the same Action pair and
        /// wrapper types as the synchronous declaration above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummreForKommunernummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indNavarendeKommunenummreForKommunernummerResponse")]
        global::System.Threading.Tasks.Task<findNavarendeKommunenummreForKommunernummerResponse> findNavarendeKommunenummreForKommunernummerAsync(findNavarendeKommunenummreForKommunernummerRequest request);

        /// <summary>
        /// The single-number variant. The request and reply are carried by
        /// findForrigeKommunenummerForKommunenummerRequest and ...Response. The plural variant
        /// below ends in "Kommunenumre" and has its own Action strings, so the two must not be
        /// confused when choosing which to call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenummerResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenummer/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findForrigeKommunenummerForKommunenummerResponse findForrigeKommunenummerForKommunenummer(findForrigeKommunenummerForKommunenummerRequest request);

        /// <summary>
        /// Awaitable form of findForrigeKommunenummerForKommunenummer. It shares that operation's
        /// Action and ReplyAction, and its failures surface when the task is awaited.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenummerRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenummerResponse")]
        global::System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenummerResponse> findForrigeKommunenummerForKommunenummerAsync(findForrigeKommunenummerForKommunenummerRequest request);

        /// <summary>
        /// Counterpart of the operation above, ending in "Kommunenumre" rather than
        /// "Kommunenummer". It has its own request and response wrappers and its own fault Action,
        /// ".../findForrigeKommunenummerForKommunenumre/Fault/ServiceException". The
        /// ServiceFaultInfo detail type and the fault name ServiceException are the same as for
        /// every other synchronous operation here.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenumreRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenumreResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenumre/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findForrigeKommunenummerForKommunenumreResponse findForrigeKommunenummerForKommunenumre(findForrigeKommunenummerForKommunenumreRequest request);

        /// <summary>
        /// Async twin of findForrigeKommunenummerForKommunenumre. It uses the same Action pair and
        /// the same request and response wrapper types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenumreRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indForrigeKommunenummerForKommunenumreResponse")]
        global::System.Threading.Tasks.Task<findForrigeKommunenummerForKommunenumreResponse> findForrigeKommunenummerForKommunenumreAsync(findForrigeKommunenummerForKommunenumreRequest request);

        /// <summary>
        /// One request wrapper in and one response wrapper out, like the other wrapped operations.
        /// As with every synchronous method here, XmlSerializerFormat and the six ServiceKnownType
        /// entries decide how those wrappers and any listed types inside them are read and written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indUtgatteKommuneIdsForKommuneIdsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indUtgatteKommuneIdsForKommuneIdsResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indUtgatteKommuneIdsForKommuneIds/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findUtgatteKommuneIdsForKommuneIdsResponse findUtgatteKommuneIdsForKommuneIds(findUtgatteKommuneIdsForKommuneIdsRequest request);

        /// <summary>
        /// Task-returning form of findUtgatteKommuneIdsForKommuneIds. It keeps the Action and
        /// ReplyAction identical to the synchronous declaration.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indUtgatteKommuneIdsForKommuneIdsRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indUtgatteKommuneIdsForKommuneIdsResponse")]
        global::System.Threading.Tasks.Task<findUtgatteKommuneIdsForKommuneIdsResponse> findUtgatteKommuneIdsForKommuneIdsAsync(findUtgatteKommuneIdsForKommuneIdsRequest request);

        /// <summary>
        /// A separate operation from findAlleFylker, with its own Action strings and its own
        /// findAlleFylkerDTORequest and findAlleFylkerDTOResponse wrappers. Their result types
        /// therefore do not interchange even though the names are close.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerDTORequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerDTOResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerDTO/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findAlleFylkerDTOResponse findAlleFylkerDTO(findAlleFylkerDTORequest request);

        /// <summary>
        /// Async twin of findAlleFylkerDTO. It has the same Action pair and wrapper types, and only
        /// the OperationContract attribute is repeated here.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerDTORequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indAlleFylkerDTOResponse")]
        global::System.Threading.Tasks.Task<findAlleFylkerDTOResponse> findAlleFylkerDTOAsync(findAlleFylkerDTORequest request);

        /// <summary>
        /// Wrapped operation taking findKommuneDTOsForFylkeRequest and returning
        /// findKommuneDTOsForFylkeResponse. Its fault arrives as
        /// FaultException&lt;ServiceFaultInfo&gt; with the Action
        /// ".../findKommuneDTOsForFylke/Fault/ServiceException".
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneDTOsForFylkeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneDTOsForFylkeResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneDTOsForFylke/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        findKommuneDTOsForFylkeResponse findKommuneDTOsForFylke(findKommuneDTOsForFylkeRequest request);

        /// <summary>
        /// Async twin of findKommuneDTOsForFylke, sharing its Action pair and request and response
        /// types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneDTOsForFylkeRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommuneDTOsForFylkeResponse")]
        global::System.Threading.Tasks.Task<findKommuneDTOsForFylkeResponse> findKommuneDTOsForFylkeAsync(findKommuneDTOsForFylkeRequest request);

        /// <summary>
        /// Like findKommuneIdForIdent, this operation is unwrapped. The string kommuneNr and the
        /// MatrikkelContext become child elements of the request under those parameter names. The
        /// KommuneId result is read from a reply element named "return", as set by
        /// MessageParameter. Renaming a parameter or the return name changes the XML the service
        /// sees or the element the client looks for, even though the C# still compiles.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indGjeldendeKommuneIdForKommuneNrRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indGjeldendeKommuneIdForKommuneNrResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indGjeldendeKommuneIdForKommuneNr/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.KommuneId findGjeldendeKommuneIdForKommuneNr(string kommuneNr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);

        /// <summary>
        /// Async twin of findGjeldendeKommuneIdForKommuneNr. It repeats the "return"
        /// MessageParameter because the reply is unwrapped. Without it, the result element name
        /// would not match the synchronous form.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indGjeldendeKommuneIdForKommuneNrRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indGjeldendeKommuneIdForKommuneNrResponse")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        global::System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommuneId> findGjeldendeKommuneIdForKommuneNrAsync(string kommuneNr, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);

        /// <summary>
        /// Unwrapped operation. The parameter is a KommuneId but is named kommunenummer, and that
        /// name, not the type, becomes the request element, so it must stay as written. It returns
        /// a KommunevapenId read from the "return" reply element. Faults, the serializer and the
        /// known types are declared the same way as on the other synchronous operations.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommunevapenForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommunevapenForKommuneResponse")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(no.statkart.matrikkel.matrikkelapi.wsapi.v1.exception.ServiceFaultInfo), Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommunevapenForKommune/Fault/ServiceException", Name="ServiceException", Namespace="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/exception")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute()]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.AbstractByggsokModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.IkkeElektroniskTinglysningGrunn))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.MatrikkelComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.BokInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Geometri))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(eDocument.Integration.Matrikkel.Services.Ident))]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        eDocument.Integration.Matrikkel.Services.KommunevapenId findKommunevapenForKommune(eDocument.Integration.Matrikkel.Services.KommuneId kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task-returning form of findKommunevapenForKommune. It keeps the same parameter names,
        /// Action pair and "return" element. A ServiceException fault or a communication failure
        /// surfaces when the task is awaited.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommunevapenForKommuneRequest", ReplyAction="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/kommune/KommuneService/f" +
            "indKommunevapenForKommuneResponse")]
        [return: global::System.ServiceModel.MessageParameterAttribute(Name="return")]
        global::System.Threading.Tasks.Task<eDocument.Integration.Matrikkel.Services.KommunevapenId> findKommunevapenForKommuneAsync(eDocument.Integration.Matrikkel.Services.KommuneId kommunenummer, eDocument.Integration.Matrikkel.Services.MatrikkelContext matrikkelContext);
    }
}
