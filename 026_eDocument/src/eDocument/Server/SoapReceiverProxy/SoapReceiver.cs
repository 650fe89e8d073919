using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace eDocument.Server.SoapReceiverProxy
{
    /// <summary>
    /// The SOAP client of a receiver web service that SoapAction posts a form's response to: one
    /// operation, Process, taking the response document with the credentials and answering with
    /// the receiver's status and the result of each of its modules.
    /// </summary>
    [WebServiceBinding(Name = "SoapReceiverSoap", Namespace = SoapReceiver.Namespace)]
    [System.ComponentModel.DesignerCategory("code")]
    public class SoapReceiver : SoapHttpClientProtocol
    {
        public const string Namespace = "http://belbevex.example/";

        [SoapDocumentMethod(Namespace + "Process", RequestNamespace = Namespace, ResponseNamespace = Namespace, Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Response Process(Request request)
        {
            return (Response)Invoke("Process", new object[] { request })[0];
        }
    }

    [XmlType(Namespace = SoapReceiver.Namespace)]
    public class Request
    {
        public string Data { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    [XmlType(Namespace = SoapReceiver.Namespace)]
    public class Response
    {
        public bool IsSuccess { get; set; }
        public int StatusCode { get; set; }
        public string Message { get; set; }
        public ModuleExecutionResult[] ModuleExecutionResult { get; set; }
    }

    [XmlType(Namespace = SoapReceiver.Namespace)]
    public class ModuleExecutionResult
    {
        public bool IsSuccess { get; set; }
        public int StatusCode { get; set; }
        public string Message { get; set; }
        public double ExecutionTimeSeconds { get; set; }
        public string ModuleAssembly { get; set; }
        public string ModuleAssemblyVersion { get; set; }
        public string ModuleClass { get; set; }
    }
}
