/*
 * Declares, on a partial WCF service contract, the matrikkelenhet SOAP operations that the client
 * proxy calls. Each operation is identified on the wire only by its Action. Where a blocking
 * method and a Task method share one Action and differ only by the Async suffix, WCF folds them
 * into a single operation and lets callers pick either form. The first operations exchange
 * dedicated request and response message types. The later ones take bare parameters, which WCF
 * wraps into the request body in declaration order, and read the reply element named return.
 * Unqualified types resolve through the using of eDocument.Integration.Matrikkel.Services or this
 * namespace.
 */
namespace no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet {

    using eDocument.Integration.Matrikkel.Services;

    /// <summary>
    /// The operations of the Matrikkel unit service that MatrikkelenhetServiceClient implements and
    /// the contract in MatrikkelenhetService.cs does not declare; each message is the client's own.
    /// </summary>
    public partial interface MatrikkelenhetService {

        /// <summary>
        /// Only a Task form carries this Action in this declaration. Awaiting it yields the
        /// deserialized response message, and a transport error or SOAP fault surfaces as the
        /// Task's exception.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeigRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigResponse> findMatrikkelenheterForTeigAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigRequest request);

        /// <summary>
        /// Sends the request message object as the SOAP body and completes with the matching
        /// response message. Its plural request type differs from the one above, so the two cannot
        /// be swapped.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeigerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerResponse> findMatrikkelenheterForTeigerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeigerRequest request);

        /// <summary>
        /// This method has no XmlSerializerFormat attribute of its own, so it uses whatever
        /// serializer the contract as a whole declares. WCF's default there is the data contract
        /// serializer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForAnleggsprojeksjonsflateRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateResponse> findMatrikkelenheterForAnleggsprojeksjonsflateAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflateRequest request);

        /// <summary>
        /// ReplyAction * makes the proxy accept the reply whatever action header the server puts on
        /// it. Only the request Action has to match the service.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForAnleggsprojeksjonsflaterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterResponse> findMatrikkelenheterForAnleggsprojeksjonsflaterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAnleggsprojeksjonsflaterRequest request);

        /// <summary>
        /// The Action string is the only thing the server routes on. A typo in it still compiles,
        /// reaches the server as an unknown operation, and comes back as a fault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIdsForIdentsRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsResponse> findMatrikkelenhetIdsForIdentsAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetIdsForIdentsRequest request);

        /// <summary>
        /// Awaitable only. The call does not block the caller, but the binding's send timeout still
        /// bounds it and ends the Task with an exception when exceeded.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForAdresseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseResponse> findMatrikkelenheterForAdresseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresseRequest request);

        /// <summary>
        /// Each Action must be unique across the whole contract, including the part declared
        /// elsewhere. If two methods that are not an Async pair share one, WCF rejects the contract
        /// when the channel is built.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForAdresserRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserResponse> findMatrikkelenheterForAdresserAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForAdresserRequest request);

        /// <summary>
        /// Only the Task form exists for this Action, whereas the next Action also has a blocking
        /// method. Code moving between the two must switch between awaiting and calling directly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForVegRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegResponse> findMatrikkelenheterForVegAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegRequest request);

        /// <summary>
        /// Blocking half of a pair: it waits for the reply and returns the response message.
        /// SupportFaults lets the XmlSerializer also read the detail of SOAP faults declared for
        /// the operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForVegerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse findMatrikkelenheterForVeger(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest request);

        /// <summary>
        /// Task half of the pair. WCF matches it to the blocking method by the name minus Async
        /// plus an equal Action, so renaming either one alone breaks the pairing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForVegerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerResponse> findMatrikkelenheterForVegerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForVegerRequest request);

        /// <summary>
        /// Takes the request message and returns the response message. A fault reply is thrown from
        /// this call as an exception rather than returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNaboerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse findNaboer(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest request);

        /// <summary>
        /// Awaitable form of the operation above. Choosing it over the blocking one changes only
        /// how the caller waits, not the message that goes out.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNaboerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerResponse> findNaboerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNaboerRequest request);

        /// <summary>
        /// Blocks the calling thread until the reply arrives or the binding timeout elapses, then
        /// returns the deserialized response message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForByggRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse findMatrikkelenheterForBygg(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest request);

        /// <summary>
        /// Shares its Action with the blocking call above. That shared Action is what makes WCF
        /// treat the two as one operation instead of two clashing ones.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForByggRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggResponse> findMatrikkelenheterForByggAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggRequest request);

        /// <summary>
        /// List variant with its own request and response types. The blocking call returns only
        /// after the whole reply has been read and deserialized.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForByggListRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse findMatrikkelenheterForByggList(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest request);

        /// <summary>
        /// Task form of the list variant. It completes with the same response type as the blocking
        /// method, so both paths can share the code that handles responses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForByggListRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListResponse> findMatrikkelenheterForByggListAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForByggListRequest request);

        /// <summary>
        /// The singular and plural forms that follow each have their own Action and message types,
        /// and they are separate operations, not overloads.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse findSamlaFastEiendomForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest request);

        /// <summary>
        /// Awaitable form. An exception raised while sending or reading the reply is stored on the
        /// Task and rethrown where it is awaited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetResponse> findSamlaFastEiendomForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural counterpart with its own Action. Passing the singular request type here fails to
        /// compile, which keeps the two operations from being mixed up.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse findSamlaFastEiendomForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest request);

        /// <summary>
        /// Task form of the plural operation. Its Action text must repeat the blocking method's
        /// exactly for WCF to accept the two as one operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterResponse> findSamlaFastEiendomForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call whose SOAP body is the content of the request message. The Action header,
        /// not the method name, tells the server which operation to run.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlagerForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse findKlagerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest request);

        /// <summary>
        /// Same request and response types as the blocking form above, so a caller can switch
        /// between the two without touching the code that builds messages.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlagerForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetResponse> findKlagerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural form with its own Action and message types. Because SupportFaults is set, fault
        /// details declared for it are read by the XmlSerializer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlagerForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse findKlagerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest request);

        /// <summary>
        /// Awaitable twin of the blocking call above. WCF pairs them because the names differ only
        /// by the Async suffix and the Action is identical.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlagerForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterResponse> findKlagerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlagerForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call. A SOAP fault from the server is raised here as a fault exception, and no
        /// response object is returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse findGrunnervervForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest request);

        /// <summary>
        /// Task form. Awaiting it gives the response message; it takes no cancellation token, so a
        /// pending call can only end by reply, fault or timeout.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetResponse> findGrunnervervForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural variant taking its own request message. Its response type is also separate from
        /// the singular one, so results are read from a different shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse findGrunnervervForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest request);

        /// <summary>
        /// Tied to the blocking method above through the shared Action and the Async-suffixed name,
        /// so both run as one WCF operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterResponse> findGrunnervervForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call returning the response message. The reply may carry any action header,
        /// since ReplyAction is the wildcard.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse findJordskifteKrevdForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest request);

        /// <summary>
        /// Task form of the operation above. Awaiting it from a synchronization context resumes
        /// there unless the caller configures the await otherwise.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetResponse> findJordskifteKrevdForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural variant with separate request and response message types, routed by its own
        /// Action as a WCF operation of its own.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse findJordskifteKrevdForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest request);

        /// <summary>
        /// Because the Task's result type is the response message, WCF unpacks the reply into that
        /// type before completing the Task.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterResponse> findJordskifteKrevdForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call. XmlSerializerFormat makes the XML serialization attributes on the message
        /// types, not data contract attributes, decide the wire shape.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSeksjonerForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse findSeksjonerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest request);

        /// <summary>
        /// Awaitable form sharing the Action above. An exception from a failed call is only
        /// observed once the Task is awaited or its result read.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSeksjonerForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetResponse> findSeksjonerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural variant. Like every blocking method here, it uses one serializer, the
        /// XmlSerializer, for the request, the reply and typed faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSeksjonerForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse findSeksjonerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest request);

        /// <summary>
        /// Task form of the plural operation. It completes with the same response message type as
        /// the blocking call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSeksjonerForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterResponse> findSeksjonerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSeksjonerForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call. The request object passed in becomes the whole SOAP body, so its XML
        /// attributes decide how fields left null are written.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFestegrunnerForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse findFestegrunnerForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest request);

        /// <summary>
        /// Awaitable twin of the blocking call. It carries no serializer attribute itself; only the
        /// Action and the name tie it to its partner.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFestegrunnerForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetResponse> findFestegrunnerForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural variant with its own Action. As with the other singular and plural pairs, it is a
        /// separate operation, not an overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFestegrunnerForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse findFestegrunnerForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest request);

        /// <summary>
        /// Task form of the plural operation. The Task is already running when the method returns,
        /// so the request is on its way before the caller awaits.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFestegrunnerForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterResponse> findFestegrunnerForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFestegrunnerForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking search call that exchanges its own request and response message types under
        /// this Action.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse findMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest request);

        /// <summary>
        /// Task form. The response arrives as the Task's result; a timeout or communication failure
        /// faults the Task instead of producing a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterResponse> findMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call. Everything the server receives comes from the request message, since this
        /// style takes no separate parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForPersonRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse findEideMatrikkelenheterForPerson(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest request);

        /// <summary>
        /// Task form sharing the Action above. WCF maps both methods to one operation description.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForPersonRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonResponse> findEideMatrikkelenheterForPersonAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonRequest request);

        /// <summary>
        /// Plural variant. Its own Action keeps it distinct from the singular call just above, even
        /// though the names differ only at the end.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForPersonerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse findEideMatrikkelenheterForPersoner(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest request);

        /// <summary>
        /// Awaitable form of the plural call, completing with its own response message type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForPersonerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerResponse> findEideMatrikkelenheterForPersonerAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForPersonerRequest request);

        /// <summary>
        /// Blocking call with dedicated message types. The reply is accepted under any action
        /// header because ReplyAction is the wildcard.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse findEideMatrikkelenheterForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest request);

        /// <summary>
        /// Task form paired with the blocking call above through the identical Action string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetResponse> findEideMatrikkelenheterForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenhetRequest request);

        /// <summary>
        /// Plural counterpart with separate request and response types. The compiler stops a
        /// singular request from being sent here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForMatrikkelenheterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse findEideMatrikkelenheterForMatrikkelenheter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest request);

        /// <summary>
        /// Awaitable form of the plural call. Its faults reach the caller as exceptions when the
        /// Task is awaited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findEideMatrikkelenheterForMatrikkelenheterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterResponse> findEideMatrikkelenheterForMatrikkelenheterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findEideMatrikkelenheterForMatrikkelenheterRequest request);

        /// <summary>
        /// Blocking call over message contracts. Its singular sibling further down takes bare
        /// parameters instead, so the two are built and called quite differently.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest request);

        /// <summary>
        /// Task form. Its Action matches the blocking method's character for character, as WCF
        /// requires to treat them as one operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterResponse> findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdenterRequest request);

        /// <summary>
        /// Blocking call with its own message types. Once the reply arrives it is fully
        /// deserialized into the response message before returning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse findGamleMatrikkelenhetIdentForMatrikkelenhetIdent(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest request);

        /// <summary>
        /// Awaitable form of the call above, yielding the same response message type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentResponse> findGamleMatrikkelenhetIdentForMatrikkelenhetIdentAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdentForMatrikkelenhetIdentRequest request);

        /// <summary>
        /// Plural variant. Its separate request type means callers cannot reuse the singular
        /// request object from the call above.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest request);

        /// <summary>
        /// Task form of the plural call, paired through the shared Action and the Async-suffixed
        /// name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterResponse> findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGamleMatrikkelenhetIdenterForMatrikkelenhetIdenterRequest request);

        /// <summary>
        /// Blocking call with dedicated message types. The SOAP fault detail declared for it is
        /// readable because SupportFaults is on.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForReferanseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse findGrunnervervForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest request);

        /// <summary>
        /// Awaitable form. It yields the response message, or rethrows the call's exception when
        /// awaited.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findGrunnervervForReferanseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseResponse> findGrunnervervForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findGrunnervervForReferanseRequest request);

        /// <summary>
        /// Blocking call routed by this Action. The request message object supplies the entire SOAP
        /// body.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForReferanseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse findJordskifteKrevdForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest request);

        /// <summary>
        /// Task form paired with the blocking call above. Either may be used, since WCF sends the
        /// same message for both.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findJordskifteKrevdForReferanseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseResponse> findJordskifteKrevdForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findJordskifteKrevdForReferanseRequest request);

        /// <summary>
        /// Blocking call with its own request and response types, matched to the server only
        /// through the Action header.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlageForReferanseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse findKlageForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest request);

        /// <summary>
        /// Awaitable twin of the call above. A change to the Action must be made on both methods
        /// together.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKlageForReferanseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseResponse> findKlageForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKlageForReferanseRequest request);

        /// <summary>
        /// Blocking call. XmlSerializerFormat lets the message types control element names and
        /// namespaces through their XML attributes.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFellesarealOgJordsameierForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse findFellesarealOgJordsameierForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest request);

        /// <summary>
        /// Task form of the call above, completing with the same response message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findFellesarealOgJordsameierForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetResponse> findFellesarealOgJordsameierForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findFellesarealOgJordsameierForMatrikkelenhetRequest request);

        /// <summary>
        /// Blocking call with dedicated message types. Like the other blocking methods, it holds
        /// the thread until the reply arrives or the binding timeout elapses.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeiggrenseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse findMatrikkelenheterForTeiggrense(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest request);

        /// <summary>
        /// Awaitable form sharing the Action above, so the server cannot tell which form the caller
        /// used.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeiggrenseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseResponse> findMatrikkelenheterForTeiggrenseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrenseRequest request);

        /// <summary>
        /// Blocking call exchanging its own message types. A SOAP fault in the reply is thrown
        /// rather than returned.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeiggrensepunktRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse findMatrikkelenheterForTeiggrensepunkt(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest request);

        /// <summary>
        /// Task form of the call above. Its failures surface only when the Task is observed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterForTeiggrensepunktRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktResponse> findMatrikkelenheterForTeiggrensepunktAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenheterForTeiggrensepunktRequest request);

        /// <summary>
        /// Blocking call returning the response message for this Action, with typed faults read by
        /// the XmlSerializer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetInfoObjekterRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse findMatrikkelenhetInfoObjekter(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest request);

        /// <summary>
        /// Awaitable twin. WCF pairs it with the blocking method by name and Action, not by any
        /// attribute it carries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetInfoObjekterRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterResponse> findMatrikkelenhetInfoObjekterAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findMatrikkelenhetInfoObjekterRequest request);

        /// <summary>
        /// Blocking call with its own message contract pair. The Action alone selects the server
        /// operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findOverenhetForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse findOverenhetForMatrikkelenhet(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest request);

        /// <summary>
        /// Task form of the call above, completing with the same response message type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findOverenhetForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetResponse> findOverenhetForMatrikkelenhetAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findOverenhetForMatrikkelenhetRequest request);

        /// <summary>
        /// Blocking call with dedicated request and response types. The wildcard ReplyAction means
        /// the reply's action header is not checked.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForReferanseRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse findSamlaFastEiendomForReferanse(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest request);

        /// <summary>
        /// Awaitable form of the call above. The Task faults on timeout or communication failure.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findSamlaFastEiendomForReferanseRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseResponse> findSamlaFastEiendomForReferanseAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findSamlaFastEiendomForReferanseRequest request);

        /// <summary>
        /// Blocking call with its own message types. The answer is read from the response message,
        /// not from a bare return value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse finnesAnnenMatrikkelenhetMedSammeMatrikkelNr(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest request);

        /// <summary>
        /// Task form paired through the identical Action. Renaming only one of the two breaks the
        /// pairing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrResponse> finnesAnnenMatrikkelenhetMedSammeMatrikkelNrAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.finnesAnnenMatrikkelenhetMedSammeMatrikkelNrRequest request);

        /// <summary>
        /// Blocking call over message contracts. Its plural partner below has a separate Action and
        /// separate types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKontaktForSeksjonssameieRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse findKontaktForSeksjonssameie(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest request);

        /// <summary>
        /// Awaitable form of the call above, yielding the same response message.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKontaktForSeksjonssameieRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieResponse> findKontaktForSeksjonssameieAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameieRequest request);

        /// <summary>
        /// Plural variant, and the last of the message-contract operations. Those that follow take
        /// bare parameters.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKontaktForSeksjonssameierRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse findKontaktForSeksjonssameier(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest request);

        /// <summary>
        /// Task form of the plural call, completing with its own response message type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findKontaktForSeksjonssameierRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierResponse> findKontaktForSeksjonssameierAsync(no.statkart.matrikkel.matrikkelapi.wsapi.v1.service.matrikkelenhet.findKontaktForSeksjonssameierRequest request);

        /// <summary>
        /// Takes bare parameters instead of a message object. WCF wraps them in one request element
        /// in declaration order and reads the reply element named return as the result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdentRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetIdent findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdent(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form with the same parameter list. The parameter names become XML element names, so
        /// renaming one changes what the server receives.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdentRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetIdent> findNavarendeMatrikkelenhetIdentForMatrikkelenhetIdentAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Has the same parameter and return types as findMatrikkelenhet further down. Only the
        /// Action decides which server operation runs, so the two cannot be told apart by
        /// signature.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIdForIdentRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetId findMatrikkelenhetIdForIdent(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form. It completes with the MatrikkelenhetId read from the return element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIdForIdentRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetId> findMatrikkelenhetIdForIdentAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// MessageParameter names the result element return, overriding WCF's default of the
        /// operation name followed by Result. The reply is read into
        /// MatrikkelenhetMedTeigerTransfer.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetMedTeigerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetMedTeigerTransfer findMatrikkelenhetMedTeiger(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above. Both the ident and the context are sent as children of the
        /// wrapper element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetMedTeigerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetMedTeigerTransfer> findMatrikkelenhetMedTeigerAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Bare-parameter call returning MatrikkelenheterTransfer from the return element. The
        /// ident goes first and the context second, as declared.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterTransferRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenheterTransfer findMatrikkelenheterTransfer(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form sharing the Action above, with the same two parameters in the same order.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenheterTransferRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenheterTransfer> findMatrikkelenheterTransferAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Takes an id rather than an ident, unlike most of its neighbours. Passing the wrong one
        /// does not compile, because the types differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findObjekterForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetInfoTransfer findObjekterForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above, completing with the MatrikkelenhetInfoTransfer from the
        /// reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findObjekterForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetInfoTransfer> findObjekterForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Sends three parameters in this order: the id, the date, then the context. The date
        /// travels as a LocalDate object, not a DateTime, so callers must build that type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIdentForDatoRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetIdent findMatrikkelenhetIdentForDato(MatrikkelenhetId matrikkelenhetId, LocalDate forretningsdokumentDato, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form of the call above. The parameter name forretningsdokumentDato is also the
        /// element name on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIdentForDatoRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetIdent> findMatrikkelenhetIdentForDatoAsync(MatrikkelenhetId matrikkelenhetId, LocalDate forretningsdokumentDato, MatrikkelContext matrikkelContext);

        /// <summary>
        /// The int result is read from the return element. The parameter is sent as gardsnummer,
        /// unlike gardsnr and gnr in later calls, so each name must stay as the server expects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeBruksnummerRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int findNesteLedigeBruksnummer(KommuneId kommuneId, int gardsnummer, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above. Its Task of int completes with the number from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeBruksnummerRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<int> findNesteLedigeBruksnummerAsync(KommuneId kommuneId, int gardsnummer, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Bare-parameter call whose reply is deserialized into MatrikkelenhetFraGrunnbokDTO
        /// through the return element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIGrunnbokRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetFraGrunnbokDTO findMatrikkelenhetIGrunnbok(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form, with the same ident and context parameters as the blocking call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetIGrunnbokRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetFraGrunnbokDTO> findMatrikkelenhetIGrunnbokAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Two bool flags follow the ident, and both are always sent, since a bool parameter cannot
        /// be left out. The result is a single string.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/hentGrunnboksutskriftRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hentGrunnboksutskrift(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, bool medFodselsnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above, completing with the string from the return element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/hentGrunnboksutskriftRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hentGrunnboksutskriftAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, bool medFodselsnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Like the call above, but with an int utskriftsDel placed between historisk and
        /// medFodselsnr. The body follows parameter order, so swapping the two bools compiles but
        /// sends different values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/hentGrunnboksutskriftInternRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        string hentGrunnboksutskriftIntern(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, int utskriftsDel, bool medFodselsnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form. Its parameter list must match the blocking method's, since both describe
        /// one operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/hentGrunnboksutskriftInternRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<string> hentGrunnboksutskriftInternAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, int utskriftsDel, bool medFodselsnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Sends the ident, one bool and the context. The result is read into
        /// ArealavgivereTilMatrikkelenhetDTO.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findTinglysteArealavgivereForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ArealavgivereTilMatrikkelenhetDTO findTinglysteArealavgivereForMatrikkelenhet(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above, completing with the same DTO type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findTinglysteArealavgivereForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<ArealavgivereTilMatrikkelenhetDTO> findTinglysteArealavgivereForMatrikkelenhetAsync(MatrikkelenhetIdent matrikkelenhetIdent, bool historisk, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Answers with a plain bool read from the return element, for the given id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/erMatrikkelenhetOmnummerertRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool erMatrikkelenhetOmnummerert(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form of the call above, completing with that bool.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/erMatrikkelenhetOmnummerertRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> erMatrikkelenhetOmnummerertAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Same signature as findMatrikkelenhetIdForIdent above, but under a different Action, so
        /// it reaches a different server operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        MatrikkelenhetId findMatrikkelenhet(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above, completing with a MatrikkelenhetId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<MatrikkelenhetId> findMatrikkelenhetAsync(MatrikkelenhetIdent matrikkelenhetIdent, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Sends the kommune id and an int named gnr. The bool answer comes back in the return
        /// element.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/gardsnrIBrukRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        bool gardsnrIBruk(KommuneId kommuneId, int gnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form. Its int parameter is also named gnr, matching the blocking call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/gardsnrIBrukRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<bool> gardsnrIBrukAsync(KommuneId kommuneId, int gnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Sends gardsnr, then bruksnr. Both are int, so passing them in the wrong order compiles
        /// and asks the server about a different pair of numbers.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeFestenrRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int findNesteLedigeFestenr(KommuneId kommuneId, int gardsnr, int bruksnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above, completing with the int from the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeFestenrRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<int> findNesteLedigeFestenrAsync(KommuneId kommuneId, int gardsnr, int bruksnr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Adds festenr after gardsnr and bruksnr. With three ints in a row, argument order is the
        /// only guard against mixing them up.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeSeksjonsnrRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        int findNesteLedigeSeksjonsnr(KommuneId kommuneId, int gardsnr, int bruksnr, int festenr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Awaitable form, with the same four parameters in the same order as the blocking call.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findNesteLedigeSeksjonsnrRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<int> findNesteLedigeSeksjonsnrAsync(KommuneId kommuneId, int gardsnr, int bruksnr, int festenr, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Returns the double read from the return element. Nothing here converts or rounds it; the
        /// value is whatever the reply carries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findBeregnetArealForMatrikkelenhetRequest", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        double findBeregnetArealForMatrikkelenhet(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);

        /// <summary>
        /// Task form of the call above. Like every Async method here, its name must stay equal to
        /// the blocking one plus Async for WCF to pair them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Action="http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelenhet/MatrikkelenhetService/findBeregnetArealForMatrikkelenhetRequest", ReplyAction="*")]
        System.Threading.Tasks.Task<double> findBeregnetArealForMatrikkelenhetAsync(MatrikkelenhetId matrikkelenhetId, MatrikkelContext matrikkelContext);
    }
}
