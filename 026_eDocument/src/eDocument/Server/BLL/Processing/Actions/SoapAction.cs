/*
 * Send action that collects all response items of an eDocument instance into one XML document and
 * posts it to a SOAP receiver. Init must run first: it creates the document and a "Respons" root
 * whose FileName attribute is the instance id. ProcessItem appends one element per item, rendered
 * by the XML decorator. Finish sends the serialized document with the configured credentials and
 * timeout, and turns a failed reply into a failed Result carrying the receiver's details. The
 * document and root live in instance fields, so one action instance serves one run.
 */
using eDocument.Core.Actions;
using eDocument.Server.BLL.Processing.ResponseItems;
using eDocument.Server.SoapReceiverProxy;
using System;
using System.Xml;
using System.Text;

namespace eDocument.Server.BLL.Processing.Actions
{
    [eDocument.Core.Actions.Action(
        ActionTypeID = "96F23851-A942-4E7C-B00A-1E21E1A8899E",
        IsSendAction = true,
        Caption = "Send respons til eDocument Web Service",
        IsHidden = true)]
    internal class SoapAction : eDocument.Core.Actions.Action<byte[]>
    {
        /// <summary>
        /// Fixed parameter ids that bind each configured value to its property through the
        /// ActionProperty attributes.
        /// </summary>
        private const string ParameteridSoapWebserviceurl = "44F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridSoapUsername = "45F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridSoapPassword = "46F23851-A942-4E7C-B00A-1E21E1A8899E";
        private const string ParameteridSoapTimeout = "47F23851-A942-4E7C-B00A-1E21E1A8899E";

        private string _webServiceUrl;
        [ActionProperty(IsRequired = true, ParameterID = ParameteridSoapWebserviceurl, Caption = "Web Service URL")]
        public string WebServiceUrl
        {
            get { return _webServiceUrl; }
            set { _webServiceUrl = value; }
        }

        private string _username;
        [ActionProperty(IsRequired = true, ParameterID = ParameteridSoapUsername, Caption = "Brukernavn")]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password;
        [ActionProperty(IsRequired = true, ParameterID = ParameteridSoapPassword, Caption = "Passord")]
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Zero or a negative value leaves the receiver's own timeout in place, because Finish
        /// assigns only a positive value.
        /// </summary>
        private int _timeoutMilliseconds;
        /// <summary>
        /// 10000 milliseconds = 10 seconds
        /// </summary>
        [ActionProperty(IsRequired = true, DefaultValue = "10000", ParameterID = ParameteridSoapTimeout, Caption = "Timeout (millisekunder)")]
        public int TimeoutMilliseconds
        {
            get { return _timeoutMilliseconds; }
            set { _timeoutMilliseconds = value; }
        }

        private const string RootElementName = "Respons";

        private XmlDocument _xmlDocument;
        private XmlElement _rootElement;

        public override async System.Threading.Tasks.Task<Result> ProcessItem(IResponseItem<byte[]> responseItem, IActionContext context)
        {
            // Relies on Init having set _xmlDocument and _rootElement. The decorator gets the
            // shared document so that the element it returns can be appended to the root, in the
            // order items arrive.
            var xmlElementRepresentableResueItemDecorator = new XmlElementRepresentableResponseItemDecorator(responseItem);
            XmlElement responseItemXmlElement = xmlElementRepresentableResueItemDecorator.GetXmlElement(_xmlDocument, context);
            _rootElement.AppendChild(responseItemXmlElement);

            return Result.Ok;
        }

        public override Result Init(IActionContext context)
        {
            _xmlDocument = new XmlDocument();
            // The declaration names ISO-8859-1 and standalone "yes", and it is part of the
            // InnerXml that Finish sends.
            _xmlDocument.AppendChild(_xmlDocument.CreateXmlDeclaration("1.0", "ISO-8859-1", "yes"));

            _rootElement = _xmlDocument.CreateElement(RootElementName);
            XmlAttribute attribute = _xmlDocument.CreateAttribute("FileName");
            attribute.InnerText = context.CoreModel.eDocumentInstanceID.ToString();
            _rootElement.Attributes.Append(attribute);
            _xmlDocument.AppendChild(_rootElement);

            return Result.Ok;
        }

        public override Result Finish(IActionContext context)
        {
            var parameter = new Request();
            // The whole document, declaration included, travels as one string in Data, together
            // with the action's username and password.
            parameter.Data = _xmlDocument.InnerXml;
            parameter.Username = _username;
            parameter.Password = _password;

            // A new proxy is created on each Finish and pointed at the configured URL.
            var receiver = new SoapReceiver();
            receiver.Url = _webServiceUrl;

            if (_timeoutMilliseconds > 0)
            {
                receiver.Timeout = _timeoutMilliseconds;
            }

            Response response = receiver.Process(parameter);
            // The failure text gives the status code and message, then each module result's
            // success flag, status code, message, run time, assembly, version and class. Entries
            // are separated by " || ", and a null entry adds only the separator.
            if (!response.IsSuccess)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("The ReceiveHandler returned IsSuccess = false. StatusCode = [");
                sb.Append(response.StatusCode);
                sb.Append("] Message = [");
                sb.Append(response.Message);
                sb.Append("]");
                if(response.ModuleExecutionResult == null)
                {
                    sb.Append("response.ModuleExecutionResult = null");
                }
                else
                {
                    sb.Append("response.ModuleExecutionResult.Length = " + response.ModuleExecutionResult.Length.ToString() + " ");
                    for (int i = 0; i < response.ModuleExecutionResult.Length; i++)
                    {
                        sb.Append(" || ");
                        if (response.ModuleExecutionResult[i] != null)
                        {
                            sb.Append("response.ModuleExecutionResult["+i.ToString()+"].IsSuccess = "+ response.ModuleExecutionResult[i].IsSuccess.ToString() + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].StatusCode = " + response.ModuleExecutionResult[i].StatusCode.ToString() + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].Message = " + response.ModuleExecutionResult[i].Message + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].ExecutionTimeSeconds = " + response.ModuleExecutionResult[i].ExecutionTimeSeconds.ToString() + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].ModuleAssembly = " + response.ModuleExecutionResult[i].ModuleAssembly + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].ModuleAssemblyVersion = " + response.ModuleExecutionResult[i].ModuleAssemblyVersion + " ");
                            sb.Append("response.ModuleExecutionResult[" + i.ToString() + "].ModuleClass = " + response.ModuleExecutionResult[i].ModuleClass + " ");
                        }
                    }
                }
                return Result.Failed(sb.ToString());
            }

            return Result.Success($"Sent data to {_webServiceUrl}");
        }

        public override string ToString()
        {
            // Shows the target URL but leaves out the credentials.
            return string.Format("{0}, WebServiceUrl={1}", base.ToString(), _webServiceUrl);
        }

    }
}
