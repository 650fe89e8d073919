/*
 * Workflow action that rewrites the current XML response item by applying an XSL stylesheet.
 * Execute first calls Init to choose the stylesheet. It comes from a file path, an explicit id, a
 * lookup by destination system and template, or the subscription's id. ProcessItem then builds
 * XSLT arguments from the action's parameter text and the consumer and subscription property bags,
 * adds computed values the stylesheet declares, transforms, and writes the result back into the
 * item. The loaded stylesheet and the parameter dictionary live in instance fields, so Init must
 * run before ProcessItem.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Xsl;
using Common.Logging;
using Brevity;
using eDocument.Core.Actions;
using eDocument.Core.Dsl;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Vapour.Actions;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.Processing.Actions
{
	[Action(new[] { typeof(XmlResponseItem), typeof(PdfResponseItem) },
		ActionTypeID = "60F23851-A942-4E7C-B00A-1E21E1A8899E",
		IsSendAction = false,
		Caption = "Kjør XSL",
		TransferToRemoteServer = true,
		RunForProcessMode = ProcessModes.All,
		IsHidden = false)]
	[Dsl("xsl")]
	public class XslTransformAction : IAction, IJsonSerializableAction, IVapourAction, IActionAsync
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(XslTransformAction));
		// Starts empty rather than null because CreateXsltArgumentList calls Trim on it.
		private string _xslParameter = string.Empty;
		private const string ParameteridXslid = "10F23851-A942-4E7C-B00A-1E21E1A8899E";
		private const string ParameteridXslparameter = "64F23851-A942-4E7C-B00A-1E21E1A8899E";

		/// <summary>
		/// Id of the XSL the incoming XML message should be converted with.
		/// </summary>
		[ActionProperty(ParameterID = ParameteridXslid, ItemRepository = typeof(XslItemRepository))]
		public Guid XslID
		{
			get { return _xslId; }
			set { _xslId = value; }
		}

		/// <summary>
		/// An optional XSL Parameter, this is added to the consumer XSL Parameters. The following format is used 'name1=value1&#xD;&#xA;name2=value2'.
		/// </summary>
		[ActionProperty(ParameterID = ParameteridXslparameter, Editor = ActionPropertyAttribute.EditorType.Comment)]
		public string XslParameter
		{
			get { return _xslParameter; }
			set { _xslParameter = value; }
		}

		/// <summary>
		/// File path to an XSL on the file disk. Cannot be combined with XslID.
		/// </summary>
		[Dsl("with")]
		public string XslFilePath { get; set; }

		// When true, a failed Init is reported as success and the XML item is left unchanged.
		public bool SkipIfEmpty { get; set; }

		// Stylesheets call GetBase64 with a file id to embed an attachment's content in their
		// output.
		private class AttachmentExtensionObject
		{
			private readonly IActionContext _context;
			private readonly IAttachmentRepository _attachmentRepository;

			internal AttachmentExtensionObject(IActionContext context, IAttachmentRepository attachmentRepository)
			{
				_context = context;
				_attachmentRepository = attachmentRepository;
			}

			/// <summary>
			/// Reads the attachment binary for the current instance and returns it as base64. An
			/// empty attachment encodes to an empty string and throws. Matching global attachment
			/// response items are then removed so the attachment is not also delivered on its own.
			/// </summary>
			public string GetBase64(string fileId)
			{
				var coreModel = _context.CoreModel;
				var binary = _attachmentRepository.GetBinary(coreModel.eDocumentInstanceID, fileId);
				var base64 = Convert.ToBase64String(binary);

				if (string.IsNullOrEmpty(base64))
					throw new ArgumentException(string.Format("No attachment for file with id {0} on instance {1}/{2}", fileId, coreModel.eDocumentInstanceID, coreModel.ReferenceNumber));

				//Remove the attachment as a response so that it's not delivered by the delivery protocol
				var attachmentResponseItems = _context.GetGlobalResponseItem<AttachmentResponseItems>();
				if (attachmentResponseItems != null)
				{
					foreach (var item in attachmentResponseItems.GetData(_context).OfType<AttachmentResponseItem>())
						if (item.FileId == fileId)
							attachmentResponseItems.RemoveItem(item);
				}

				return base64;
			}
		}

		public class XslItemRepository : ActionPropertyItemRepository
		{
			private readonly IDbFactory _dbFactory;

			public XslItemRepository(IDbFactory dbFactory)
			{
				_dbFactory = dbFactory;
			}

			/// <summary>
			/// Lists the consumer's stylesheets as id/name pairs for the XslID property editor.
			/// ClearItems runs first so that repeated calls do not pile up entries.
			/// </summary>
			public override ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver)
			{
				using (var db = _dbFactory.CreateDbContext())
				{
					var xsls = db.Xsl.AsNoTracking().Where(x => x.CustomerId == consumerId);
					ClearItems();
					foreach (var xsl in xsls)
					{
						AddItem(xsl.Id.ToString(), xsl.Name);
					}
					return GetItems();
				}
			}
		}

		// Backing field of XslID; ResolveXsl writes it directly.
		protected Guid _xslId;
		private readonly IXslRepository _xslRepository;
		// Parameter names and values gathered from all sources; a later source overwrites an
		// earlier one with the same name. ProcessItem also lists them in its result message.
		private readonly Dictionary<string, string> _xslParams;
		private XmlDocument _xsl;
		private readonly IAttachmentRepository _attachmentRepository;
		private readonly IDbFactory _dbFactory;

		public XslTransformAction(IXslRepository xslRepository, IAttachmentRepository attachmentRepository, IDbFactory dbFactory)
		{
			_xslRepository = xslRepository;
			_attachmentRepository = attachmentRepository;
			_dbFactory = dbFactory;
			_xslParams = new Dictionary<string, string>();
		}

		// The work is synchronous and is returned as an already-completed task.
		public Task<Result> Execute(IActionContext context)
		{
			var result = Init(context);
			if (!result.IsSuccess)
			{
				return Task.FromResult(SkipIfEmpty
					? Result.SuccessFormat("Unable to find XSLT, but SkipIfEmpty == true, so returning Success")
					: result);
			}

			result = ProcessItem(context);

			return Task.FromResult(result);
		}

		public Task<Result> ExecuteAsync(IActionContext context)
		{
			return Execute(context);
		}

		public void JsonDeserialize(JObject json)
		{
			if (json == null) return;

			// Only skipIfEmpty and xslId travel through JSON; XslParameter and XslFilePath are not
			// part of it.
			SkipIfEmpty = json.Value<bool>("skipIfEmpty");
			XslID = json.Value<Guid>("xslId");
		}

		public JObject JsonSerialize()
		{
			return new JObject(
				new JProperty("skipIfEmpty", SkipIfEmpty),
				new JProperty("xslId", XslID)
				);
		}

		// Throws if the context's XML response item does not implement IMutableResponseItem. That
		// check comes after the transform has already been computed.
		private Result ProcessItem(IActionContext context)
		{
			var item = context.GetResponseItem<XmlResponseItem>();

			XmlDocument xmlDocument = item.GetData(context);

			var transformed = TransformXml(context, xmlDocument);

			var mutableItem = item as IMutableResponseItem<XmlDocument>;
			if (mutableItem == null)
			{
				throw new InvalidOperationException("The item cannot be processed by the action because it isn't mutable.");
			}

			mutableItem.UpdateData(transformed, context);

			var sb = new StringBuilder();
			foreach (var key in _xslParams.Keys)
				sb.AppendFormat("\n\t{0}='{1}' ", key, _xslParams[key].Trim());

			return Result.Success("Transformed item with the following params: " + sb);
		}

		internal XmlDocument TransformXml(IActionContext context, XmlDocument xmlDocument)
		{
			// Arguments are built first, because SetDefaultXslParams adds to the same list based
			// on the loaded stylesheet.
			var xslArg = CreateXsltArgumentList(context, _xslParams, _xslParameter, _attachmentRepository);

			SetDefaultXslParams(_xsl, xslArg, context);

			var transformed = Transform(xmlDocument, _xsl, xslArg);
			return transformed;
		}

		// Sources are merged in this order: the action's XslParameter text, then the consumer's
		// property bag, then the subscription's entry. Each value is trimmed, has its text
		// placeholders and field values replaced, and is added with an empty namespace URI.
		internal static XsltArgumentList CreateXsltArgumentList(IActionContext context, Dictionary<string, string> xslParams, string xslParameter, IAttachmentRepository attachmentRepository)
		{
			if (!string.IsNullOrEmpty(xslParameter.Trim()))
			{
				ParsePropertyBag(xslParameter, xslParams);
			}

			if (!string.IsNullOrEmpty(context.InvokerConsumer.PropertyBag))
			{
				ParsePropertyBag(context.InvokerConsumer.PropertyBag, xslParams);
			}

			// The subscription bag is a JSON object keyed by destination system id. The process id
			// is used as the key when there is no destination system, and a missing key adds
			// nothing.
			if (context.Subscription != null && !string.IsNullOrEmpty(context.Subscription.PropertyBag))
			{
				JObject root = JObject.Parse(context.Subscription.PropertyBag);
				var destinationSystemId = Guid.Empty;
				if (context.DestinationSystem != null)
					destinationSystemId = context.DestinationSystem.Id;
				else
					destinationSystemId = context.ProcessId;

				var subscriptionItem = root[destinationSystemId.ToString()] as JObject;
				if(subscriptionItem != null)
					ParsePropertyBag(subscriptionItem, xslParams);
			}

			var xslArg = new XsltArgumentList();
			var actionTextReplacer = new eDocument.Core.Actions.ActionTextReplacer();
			foreach (var key in xslParams.Keys)
			{
				var val = actionTextReplacer.Replace(xslParams[key].Trim(), context);
				val = actionTextReplacer.ReplaceWithFieldValues(val, context, false); //no encoding support for xsl parameters that replace with fields
				xslArg.AddParam(key, string.Empty, val);
			}

			// Stylesheets reach GetBase64 through this namespace URI, so they must declare exactly
			// the same URI.
			xslArg.AddExtensionObject("http://www.belbevex.no", new AttachmentExtensionObject(context, attachmentRepository));
			return xslArg;
		}

		// A path together with an id is a failure. Without a path, an empty id is filled in one of
		// two ways. The destination system's stylesheet is used if that system has any mappings;
		// otherwise the subscription's XslId is used; if neither applies, Init fails. The
		// stylesheet is then loaded by id. With only a path, it is loaded from disk instead.
		internal Result Init(IActionContext context)
		{
            using (var db = _dbFactory.CreateDbContext())
            {
				if (!string.IsNullOrEmpty(XslFilePath) && XslID != Guid.Empty)
					return Result.FailedFormat("You cannot both specify XslFilePath {0} and XslID {1}. Specify either or neither.", XslFilePath, XslID);


				if (string.IsNullOrEmpty(XslFilePath))
				{
					if (_xslId == Guid.Empty)
					{
						if (context.DestinationSystem != null && db.XslOnDestinationSystems.Any(x => x.DestinationSystemId == context.DestinationSystem.Id))
						{
						    // ResolveXsl sets _xslId, which XslID returns, so the load below uses
						    // the resolved stylesheet.
						    var result = ResolveXsl(context, context.Template);
						    if (!result.IsSuccess)
						        return result;
                        }
						else if (context.Subscription != null && context.Subscription.XslId.HasValue)
						{
							XslID = context.Subscription.XslId.Value;
						}
						else
						{
							log.Debug("No xsl id set, and no destination system");

							return Result.Failed("The XslID parameter was not found (and not in the context of a subscription where destinationsystem is set).");
						}
					}

					_xsl = _xslRepository.GetXslFileAsXmlDocument(XslID);

					return Result.Success($"Using XSL with ID: {XslID}");
				}
				if (!string.IsNullOrEmpty(XslFilePath))
				{
					_xsl = new XmlDocument();
					_xsl.Load(XslFilePath);
					return Result.Success($"Using XSL with path: {XslFilePath}");
				}

				return Result.Failed("No XSL set.");
			}
		}

		private Result ResolveXsl(IActionContext context, ITemplate template)
		{
			// Finds the stylesheet mapped to this destination system and template pair.
			var xsl = _xslRepository.GetByDestinationSystemIDAndTemplateID(context.DestinationSystem.Id, template.Id);
			if (xsl != null)
			{
				log.Debug(string.Format("Resolved XSL {0} - {1}", xsl.Name, xsl.Id));
				_xslId = xsl.Id;
				return Result.Ok;
			}


			log.Debug("No xsl returned for template and dstination system");

			return Result.Failed($"The XslID parameter could not be resolved from the context. DestinationSystem={context.DestinationSystem.Name} - Consumer={context.InvokerConsumer.Name} - Template={context.Template.Name}");
		}

		private void SetDefaultXslParams(XmlDocument xsl, XsltArgumentList xslArg, IActionContext context)
		{
			// A default is computed only when the stylesheet declares a top-level xsl:param of
			// that name. The XPath matches on the XSLT namespace URI, so the prefix used inside
			// the stylesheet does not matter.
			var xnm = new XmlNamespaceManager(xsl.NameTable);
			xnm.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");

			//ASCIIREFERENCENUMBER
			var node = xsl.SelectSingleNode("xsl:stylesheet/xsl:param[@name='ASCIIREFERENCENUMBER']", xnm);
			if (node != null)
			{
				// Each character becomes its decimal ASCII code, with no separators. For example,
				// reference "AB1" gives bytes 65, 66 and 49, which become "656649". Encoding.ASCII
				// turns non-ASCII characters into '?', which is 63.
				var bytes = Encoding.ASCII.GetBytes(context.CoreModel.ReferenceNumber);
				var sb = new StringBuilder();
				foreach (var b in bytes)
				{
					sb.Append(b);
				}
				xslArg.AddParam("ASCIIREFERENCENUMBER", string.Empty, sb.ToString());
				_xslParams["ASCIIREFERENCENUMBER"] = sb.ToString();
			}

			//Base64PDF 
			node = xsl.SelectSingleNode("xsl:stylesheet/xsl:param[@name='Base64PDF']", xnm);
			if (node != null)
			{
				var pdfItem = context.GetGlobalResponseItem<PdfResponseItem>();
				if (pdfItem != null)
				{
					var base64Pdf = Convert.ToBase64String(pdfItem.GetData(context));
					xslArg.AddParam("Base64PDF", string.Empty, base64Pdf);
					// Only the length is kept for the result message, not the PDF content.
					_xslParams["Base64PDF"] = $"-hidden ({base64Pdf.Length})-";
				}
			}
		}

		// Parses name=value lines, treating CRLF, LF and any '£' in the text as separators. The
		// appended '£' lets the last pair match. For example, "a=b=c\r\nx\nd=" gives a = "b=c" and
		// d = "", and "x" is skipped because it has no '='. Names keep any surrounding spaces.
		public static void ParsePropertyBag(string text, IDictionary<string, string> xslParams)
		{
			text += "£";
			text = text.Replace("\r\n", "£");
			text = text.Replace("\n", "£");
			var regex = new Regex(@"(?<name>[^=£]+)=(?<value>[^£]+)?£", RegexOptions.Compiled | RegexOptions.IgnoreCase);

			foreach (Match match in regex.Matches(text))
			{
				xslParams[match.Result("${name}")] = match.Result("${value}");
			}
		}

		public static void ParsePropertyBag(JObject json, IDictionary<string, string> xslParams)
		{
			foreach (var jProperty in json.Properties())
			{
				// Each property value is converted to a string under the property's name,
				// overwriting any earlier entry.
				xslParams[jProperty.Name] = jProperty.Value.Value<string>();
			}
		}

		// The XML is saved and reparsed into an XPathDocument for the transform. The output
		// encoding is the value selected by //xsl:output/@encoding, or UTF-8 when that selection
		// is null. The output is then parsed back into a new XmlDocument.
		private static XmlDocument Transform(XmlDocument xml, XmlDocument xsl, XsltArgumentList xslArgs)
		{
			using (var stream = new MemoryStream())
			{
				xml.Save(stream);
				stream.Flush();
				// Rewinds the stream so XPathDocument reads from its start.
				stream.Position = 0;

				var xpathNav = new System.Xml.XPath.XPathDocument(stream);

				var xslStream = new MemoryStream();
				xsl.Save(xslStream);
				xslStream.Flush();
				xslStream.Position = 0;

				var ms = new MemoryStream();
				var outputStream = new StreamWriter(ms, Encoding.GetEncoding(xsl.RegisterNamespaces().Select("//xsl:output/@encoding") ?? "UTF-8"));

				var transform = new XslTransform();

				transform.Load(xsl);
				transform.Transform(xpathNav, xslArgs, outputStream, null);

				// Flushes the writer before rewinding, so all output in the StreamWriter
				// buffer reaches resultDoc.
				outputStream.Flush();
				outputStream.BaseStream.Position = 0;

				var resultDoc = new XmlDocument();
				resultDoc.Load(outputStream.BaseStream);

				return resultDoc;
			}
		}
	}
}
