/*
 * Holds two actions that work on the XmlResponseItem. OppadAction sends the XML document through
 * IService.PushFile using a service URL, username and password. Values set on its properties win;
 * if any of the three is missing, blanks are filled from the invoking consumer's OppadConsumer
 * row, with the URL picked by the template's form id. SetXmlFlowObjectMeta adds a FlowMeta
 * element, holding one Data child per stored flow-object meta row, into the document's Meta
 * element and writes the document back to the response item.
 */
using System;
using System.Xml;
using Autofac;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Integration.Oppad;
using eDocument.Server.DAL;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.Processing.Actions {
	[ActionAttribute(
		new Type[] { typeof(XmlResponseItem), typeof(PdfResponseItem) },
		ActionTypeID = "99F23851-A942-4E7C-B00A-1E21E1A8899E",
		IsSendAction = true,
		Caption = "Send til Oppad",
		TransferToRemoteServer = true)]
	[eDocument.Core.Dsl.DslAttribute("oppad")]
	class OppadAction : IAction {
		private const string ParameteridOppadServiceurl = "56F23851-A942-4E7C-B00A-1E21E1A8899E";
		private const string ParameteridOppadPassword = "57F23851-A942-4E7C-B00A-1E21E1A8899E";
		private const string ParameteridOppadUsername = "58F23851-A942-4E7C-B00A-1E21E1A8899E";
		private string _serviceUrl;
		private string _password;
		private string _username;
		// The parameterless constructor creates the default DAL and service, and the second one
		// takes them injected.
		private readonly IService _service;
		private readonly IOppadConsumer _oppadConsumer;

		public const string ERROR_MISSING_INFO = "Missing necessary oppad info (credentials/serviceurl).";

		[ActionPropertyAttribute(ParameterID = ParameteridOppadServiceurl)]
		public string ServiceUrl {
			get => _serviceUrl;
			set => _serviceUrl = value;
		}

		[ActionPropertyAttribute(ParameterID = ParameteridOppadPassword)]
		public string Password {
			get => _password;
			set => _password = value;
		}

		[ActionPropertyAttribute(ParameterID = ParameteridOppadUsername)]
		public string Username {
			get => _username;
			set => _username = value;
		}

		public OppadAction() {
			_service = new Service();
			_oppadConsumer = new DAL.OppadConsumer();
		}

		public OppadAction( IOppadConsumer oppadConsumer, IService service ) {
			_oppadConsumer = oppadConsumer;
			_service = service;
		}

		// Fills only values that are still blank, and does nothing when the consumer has no
		// OppadConsumer row. An unrecognised form id throws, but only when ServiceUrl is blank and
		// a row exists. For example, FormId "701665" with an empty ServiceUrl takes
		// row.UrlBarnepark.
		public virtual void SetPropertiesFromOppadConsumer( IActionContext context ) {
			eDocumentDataSet.OppadConsumerRow row = _oppadConsumer.GetByConsumerID(context.InvokerConsumer.Id);
			if (row != null) {
				if (String.IsNullOrEmpty(_serviceUrl)) {
					switch (context.Template.FormId) {
						case "701660": _serviceUrl = row.UrlBarnehage; break;
						case "701665": _serviceUrl = row.UrlBarnepark; break;
						case "701701": _serviceUrl = row.UrlSfo; break;
						default: throw new System.Exception("Unable to resolve URL for the Oppad Web Service. The formID was not recognized. Expected formID 701660, 701665 or 701701, but found '" + context.Template.FormId + "'.");
					}

				}
				if (string.IsNullOrEmpty(_username)) _username = row.Username;
				if (string.IsNullOrEmpty(_password)) _password = row.Password;
			}
		}

		public async System.Threading.Tasks.Task<Result> Execute( IActionContext context ) {
			// Consumer data is loaded only when something is missing, and checked again
			// afterwards. If the values are still incomplete, Execute fails without calling the
			// service.
			if ( !ContainsNecessaryOppadInfo() ) {
				SetPropertiesFromOppadConsumer( context );
				if ( !ContainsNecessaryOppadInfo() ) return Result.Failed( ERROR_MISSING_INFO );
			}
			PushFileRequest request = CreateRequest(context);
			PushFileResponse response = _service.PushFile( request );
			if ( !response.IsSuccess ) {
				return Result.Failed( "Failed to send xml to Oppad: " + response.ErrorMessage );
			}
			return Result.Success(string.Format("Sent XML to service: {0}", _serviceUrl));
		}

		// All three values must be non-empty.
		public virtual bool ContainsNecessaryOppadInfo() {
			return !string.IsNullOrEmpty( Username ) &&
				   !string.IsNullOrEmpty( Password ) &&
				   !string.IsNullOrEmpty( ServiceUrl );
		}

		public virtual PushFileRequest CreateRequest( IActionContext context ) {
			var responseItem = context.GetResponseItem<XmlResponseItem>();
			XmlDocument xmlDocument = responseItem.GetData(context);
			// Set before the document goes into the request, so whitespace nodes are kept if the
			// document is saved or loaded later.
			xmlDocument.PreserveWhitespace = true;
			// new Uri throws UriFormatException for a malformed service URL, and the exception
			// leaves Execute.
			var request = new PushFileRequest {
				Password = _password,
				ServiceUrl = new Uri( _serviceUrl ),
				Username = _username,
				XmlDocument = xmlDocument
			};
			return request;
		}
	}

	/// <summary>
	/// No ActionTypeID is given, so ActionTypeReflector matches this type's row by its
	/// assembly-qualified name.
	/// </summary>
	[ActionAttribute(new Type[] { typeof(XmlResponseItem) }, Description = "This action adds flowobject-meta to the XML document.", IsSendAction = false, TransferToRemoteServer = true, IsHidden = true)]
	class SetXmlFlowObjectMeta : IAction {
		private static readonly ILog _log = LogManager.GetLogger(typeof(SetXmlFlowObjectMeta).FullName);


		#region IAction Members

		// Returns Result.Ok and leaves the document untouched when the instance has no flow object
		// or no meta rows. It fails only when meta rows exist but the XML has no Meta element.
		public async System.Threading.Tasks.Task<Result> Execute( IActionContext context ) {
			var responseItem = context.GetResponseItem<XmlResponseItem>();
			XmlDocument xmlDocument = responseItem.GetData(context);
			Guid eDocumentInstanceID = context.CoreModel.eDocumentInstanceID;
			var flowObject = new eDocument.Server.BLL.Flow.FlowObject();

			if (flowObject.HasFlowObject(eDocumentInstanceID)) {
				var flowObjectRow = flowObject.GetByEdocumentInstanceID(eDocumentInstanceID);
				var flowObjectMeta = new eDocument.Server.DAL.Flow.FlowObjectMeta();
				var dataSet = flowObjectMeta.GetByFlowObjectID(flowObjectRow.FlowObjectID);

				if (dataSet.FlowObjectMeta != null && dataSet.FlowObjectMeta.Count > 0) {
					XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDocument.NameTable);
					nsmgr.AddNamespace("priroro", "http://www.belbevex.no");

					// Looks first for a Meta element in the prefixed namespace, then falls back to
					// a Meta element with no namespace.
					XmlNode metaNode = xmlDocument.SelectSingleNode("//priroro:Meta", nsmgr); // default namespace
					bool buildingNamespace = true;
					if (metaNode == null) { // previous version of eCover does not yet have a default namespace
						metaNode = xmlDocument.SelectSingleNode("//Meta");
						buildingNamespace = false;
					}

					if (metaNode != null) {
						// FlowMeta and its Data children use the namespace of the Meta element
						// that was found, or no namespace for the fallback, so they match the
						// surrounding XML.
						XmlElement node = xmlDocument.CreateElement("FlowMeta", (buildingNamespace) ? "http://www.belbevex.no" : null);
						metaNode.AppendChild(node);

						if (dataSet.FlowObjectMeta.Count > 0) {
							for (int i = 0; i < dataSet.FlowObjectMeta.Count; i++) {
								_log.Debug(("FlowObjectMeta[" + i.ToString() + "] = " + dataSet.FlowObjectMeta[i].Name + ", " + dataSet.FlowObjectMeta[i].Value));

								XmlElement metaDataNode = xmlDocument.CreateElement("Data", (buildingNamespace) ? "http://www.belbevex.no" : null);

								XmlAttribute metaDataNameAttr = xmlDocument.CreateAttribute("Name");
								metaDataNameAttr.InnerText = dataSet.FlowObjectMeta[i].Name;
								metaDataNode.Attributes.Append(metaDataNameAttr);

								// A row with an empty value produces an element with only its Name
								// attribute, for example <Data Name="x"/>.
								if (!string.IsNullOrEmpty(dataSet.FlowObjectMeta[i].Value)) metaDataNode.InnerText = dataSet.FlowObjectMeta[i].Value;

								node.AppendChild(metaDataNode);
							}

							_log.Debug(String.Format("Found one or more meta-values. Added them to the meta-element and updating the xml."));
							// The modified document is written back to the response item through
							// UpdateData.
							responseItem.UpdateData(xmlDocument, context);
						}
					} else {
						// The failure message includes the whole XML of the document.
						string failedMsg = String.Format("No meta element found in generated xml for instance {0}: {1}", context.CoreModel.eDocumentInstanceID, xmlDocument.InnerXml);
						return Result.Failed(failedMsg);
					}
				}
			}

			return Result.Ok;
		}
		#endregion
	}
}
