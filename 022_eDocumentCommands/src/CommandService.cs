// Client proxy of the server's CommandService.asmx (026 eDocument.Server.CommandService), in the form wsdl.exe
// gives a web reference: the web methods the cmdlets call, with the server's SOAP namespace and operation names,
// and the request, response and item types with the members the cmdlets use.
namespace eDocument.Commands.CommandService
{
    using System;
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Web.Services.Description;
    using System.Xml.Serialization;

    [DesignerCategory("code")]
    [WebServiceBinding(Name = "CommandServiceSoap", Namespace = Ns)]
    public partial class CommandService : SoapHttpClientProtocol
    {
        /// <summary>
        /// SOAP namespace shared by the binding, by every operation's action and wrapper elements,
        /// and by every XmlType below. It must match the server's namespace exactly, or the wrapper
        /// and type elements will no longer line up with the server's.
        /// </summary>
        internal const string Ns = "http://docservice.example/";

        /// <summary>
        /// The SOAP action is this namespace followed by the operation name. Wrapped with Literal
        /// use puts the request object inside a single element named after the operation, in the
        /// same namespace. Every method below follows this pattern, so a new operation needs the
        /// same attribute with its own name.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetTemplates", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request)
        {
            // Invoke serializes the parameters, posts them synchronously to Url and returns the
            // deserialized values with the return value first, so element 0 is the response. A
            // SOAP fault surfaces as a SoapException instead of a response object.
            return (GetTemplatesResponse)Invoke("GetTemplates", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "GetVersions", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetVersionsResponse GetVersions(GetVersionsRequest request)
        {
            return (GetVersionsResponse)Invoke("GetVersions", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "GetProcesses", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetProcessesResponse GetProcesses(GetProcessesRequest request)
        {
            return (GetProcessesResponse)Invoke("GetProcesses", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "GetExecuted", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetExecutedResponse GetExecuted(GetExecutedRequest request)
        {
            return (GetExecutedResponse)Invoke("GetExecuted", new object[] { request })[0];
        }

        /// <summary>
        /// The operation is EnsureForm while its classes are named EnsureTemplate. The action
        /// string and the name given to Invoke must name the operation; the class names only set
        /// the XML type names.
        /// </summary>
        [SoapDocumentMethod(Ns + "EnsureForm", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public EnsureTemplateResponse EnsureForm(EnsureTemplateRequest request)
        {
            return (EnsureTemplateResponse)Invoke("EnsureForm", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "GetConsumers", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetConsumersResponse GetConsumers(GetConsumersRequest request)
        {
            return (GetConsumersResponse)Invoke("GetConsumers", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "AddConsumer", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public AddConsumerResponse AddConsumer(AddConsumerRequest request)
        {
            return (AddConsumerResponse)Invoke("AddConsumer", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "RemoveConsumer", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RemoveConsumerResponse RemoveConsumer(RemoveConsumerRequest request)
        {
            return (RemoveConsumerResponse)Invoke("RemoveConsumer", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "AddSubscription", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public AddSubscriptionResponse AddSubscription(AddSubscriptionRequest request)
        {
            return (AddSubscriptionResponse)Invoke("AddSubscription", new object[] { request })[0];
        }

        [SoapDocumentMethod(Ns + "RemoveSubscription", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public RemoveSubscriptionResponse RemoveSubscription(RemoveSubscriptionRequest request)
        {
            return (RemoveSubscriptionResponse)Invoke("RemoveSubscription", new object[] { request })[0];
        }

        /// <summary>
        /// The reply carries an array of subscriptions, not a single one.
        /// </summary>
        [SoapDocumentMethod(Ns + "GetSubscription", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetSubscriptionResponse GetSubscription(GetSubscriptionRequest request)
        {
            return (GetSubscriptionResponse)Invoke("GetSubscription", new object[] { request })[0];
        }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public abstract partial class Request
    {
        /// <summary>
        /// Every request inherits RequestID and Credentials from this abstract base. XmlSerializer
        /// writes them as child elements named exactly after the properties, ahead of the
        /// subclass's own members, so renaming a property changes the wire format.
        /// </summary>
        public string RequestID { get; set; }
        public Credentials Credentials { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class Credentials
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class Response
    {
        /// <summary>
        /// IsSuccess is a plain bool, so a reply that lacks that element deserializes as false.
        /// </summary>
        public string ErrorCode { get; set; }
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetTemplatesRequest : Request { }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetTemplatesResponse : Response
    {
        /// <summary>
        /// XmlSerializer leaves an array property null when its element is absent, and empty when
        /// the element is present with no items, so readers should test for both.
        /// </summary>
        public eDocumentTemplateListItem[] Templates { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class eDocumentTemplateListItem
    {
        public Guid eDocumentTemplateID { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// FormID here but FormId in the requests: element names follow the properties' exact
        /// casing, so each must keep the spelling the server uses.
        /// </summary>
        public string FormID { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetVersionsRequest : Request
    {
        public string FormId { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetVersionsResponse : Response
    {
        /// <summary>
        /// Inside this namespace the name Version refers to this class, not System.Version, even
        /// though System is imported.
        /// </summary>
        public Version[] Versions { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class Version
    {
        public int Number { get; set; }
        public bool IsCurrent { get; set; }
        public DateTime CreatedOn { get; set; }
        public string Comment { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetProcessesRequest : Request
    {
        public string FormId { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetProcessesResponse : Response
    {
        public Process[] Processes { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class Process
    {
        public string Name { get; set; }
        public string Comment { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetExecutedRequest : Request
    {
        /// <summary>
        /// GetExecuted is the only query here keyed by RefId rather than FormId.
        /// </summary>
        public string RefId { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetExecutedResponse : Response
    {
        public ExecutedProcess[] Executed { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class ExecutedProcess
    {
        public string Name { get; set; }
        public string Result { get; set; }
        public string Consumer { get; set; }
        public DateTime CreatedOn { get; set; }
        public DateTime SubmittedOn { get; set; }
        /// <summary>
        /// These DateTime members are non-nullable, so a missing element deserializes as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime ExecutedOn { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class EnsureTemplateRequest : Request
    {
        public string FormId { get; set; }
        /// <summary>
        /// The form bytes are written as base64 text inside the Form element, with FormDsl and
        /// Category sent alongside as plain strings.
        /// </summary>
        [XmlElement(DataType = "base64Binary")]
        public byte[] Form { get; set; }
        public string FormDsl { get; set; }
        public string Category { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class EnsureTemplateResponse : Response
    {
        public Guid VersionId { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetConsumersRequest : Request { }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetConsumersResponse : Response
    {
        public Consumer[] Consumers { get; set; }
    }

    // The server's item type is GetConsumersHandler.ConsumerInfo.
    [XmlType("ConsumerInfo", Namespace = CommandService.Ns)]
    public partial class Consumer
    {
        public string Username { get; set; }
        public string Name { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class AddConsumerRequest : Request
    {
        /// <summary>
        /// Force is a value type, so it is always sent, as false when the caller leaves it unset.
        /// </summary>
        public bool Force { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class AddConsumerResponse : Response { }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class RemoveConsumerRequest : Request
    {
        public string Username { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class RemoveConsumerResponse : Response { }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class AddSubscriptionRequest : Request
    {
        public string FormId { get; set; }
        public string Username { get; set; }
        public bool Force { get; set; }
        /// <summary>
        /// IsNullable makes a null StartsDate or ExpiresDate go out as an empty element marked
        /// xsi:nil instead of being omitted, so both elements are always present in the request.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public DateTime? StartsDate { get; set; }
        [XmlElement(IsNullable = true)]
        public DateTime? ExpiresDate { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class AddSubscriptionResponse : Response
    {
        public Guid SubscriptionId { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class RemoveSubscriptionRequest : Request
    {
        /// <summary>
        /// Remove and Get both identify a subscription by the pair of FormId and Username.
        /// </summary>
        public string FormId { get; set; }
        public string Username { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class RemoveSubscriptionResponse : Response { }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetSubscriptionRequest : Request
    {
        public string FormId { get; set; }
        public string Username { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class GetSubscriptionResponse : Response
    {
        public Subscription[] Subscriptions { get; set; }
    }

    [XmlType(Namespace = CommandService.Ns)]
    public partial class Subscription
    {
        /// <summary>
        /// Only these two members are mapped; XmlSerializer skips any other elements the server
        /// sends in a subscription item instead of failing.
        /// </summary>
        public string Username { get; set; }
        public string FormId { get; set; }
    }
}
