/*
 * Holds the viewer's state for one document being filled in. Static properties keep page flags,
 * the object id, the version, the query string and the mode in the ASP.NET session, so they need a
 * current HTTP context with session state. Instances bundle the iterator, core model, consumer,
 * template, submitter and subscription given to the constructor. From these they work out whether
 * the document must be signed or paid, collect validation errors, and gather help text escaped for
 * quoted script strings. Culture choice goes from GetAvailableCultures, through
 * IsAvailableCulture, into GetAvailableResources.
 */
namespace eDocument.Viewer.Model.Context {
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Web;
	using Brevity;
	using global::Common.Logging;
	using eDocument.Controls;
	using eDocument.Integration.Dibs;
	using eDocument.Core.PrefillExecution;
	using Services;
	using Util;

	public sealed class ViewerContext {
		private static readonly ILog log = LogManager.GetLogger(typeof(ViewerContext));

		/// <summary>
		/// A missing session entry reads as false; any stored value goes through Convert.ToBoolean.
		/// </summary>
		public static bool IsShowingSummaryPage {
			get {
				object o = HttpContext.Current.Session["____viewermodelisshowingsummarypage"];
				if (o == null) return false;
				return Convert.ToBoolean(o);
			}
			set { HttpContext.Current.Session["____viewermodelisshowingsummarypage"] = value; }
		}
		public static bool HasVisitedSummaryPage {
			get {
				object o = HttpContext.Current.Session["____viewermodelHasVisitedSummaryPage"];
				return o != null && Convert.ToBoolean(o);
			}
			set { HttpContext.Current.Session["____viewermodelHasVisitedSummaryPage"] = value; }
		}

		public static string Id {
			get { return HttpContext.Current.Session["object_id"] as string; }
			set { HttpContext.Current.Session["object_id"] = value; }
		}

		public static int? Version {
			get { return HttpContext.Current.Session["version"] as int?; }
			set { HttpContext.Current.Session["version"] = value; }
		}

		public static string QueryString {
			get { return HttpContext.Current.Session["viewer_params"] as String; }
			set { HttpContext.Current.Session["viewer_params"] = value; }
		}

		/// <summary>
		/// An unset session entry yields ViewerMode.Undefined; a stored value is unboxed with a
		/// cast, so it must have been stored as a ViewerMode.
		/// </summary>
		public static ViewerMode Mode {
			get {
				object o = HttpContext.Current.Session["Mode"];
				return o != null ? (ViewerMode) o : ViewerMode.Undefined;
			}
			set { HttpContext.Current.Session["Mode"] = value; }
		}

		#region constructor parameters and corresponding properties
		private Core.IeDocumentIterator _iterator;
		private readonly Core.Model.ICoreModel _coreModel;
		private readonly ConsumerContext _consumerContext;
		private SubmitUser _submitUser;
		private readonly eDocumentTemplate _template;
		private readonly SubscriptionContext _subscriptionContext;
		private readonly ViewerMode viewerMode;

		public SubscriptionContext SubscriptionContext {
			get { return _subscriptionContext; }
		}
		public eDocumentTemplate Template {
			get { return _template; }
		}
		public ViewerMode ViewerMode {
			get { return viewerMode; }
		}

		public Core.IeDocumentIterator Iterator {
			get { return _iterator; }
			set { _iterator = value; }
		}

		public Core.Model.ICoreModel CoreModel {
			get { return _coreModel; }
		}

		public ConsumerContext ConsumerContext {
			get { return _consumerContext; }
		}

		public SubmitUser SubmitUser {
			get { return _submitUser; }
			internal set { _submitUser = value; }
		}

		/// <summary>
		/// Signing is required when either the subscription or the template uses SignSubmit;
		/// Template needs no null check because the constructor rejects a null template.
		/// </summary>
		public bool IsToBeSigned {
			get {
				bool result = ((SubscriptionContext != null && SubscriptionContext.SignMode == SignModes.SignSubmit)
					|| (Template.SignMode == SignModes.SignSubmit));
				return result;
			}
		}

		/// <summary>
		/// Both conditions are evaluated before being combined, so Iterator must be set even when
		/// no payment implementation exists.
		/// </summary>
		public bool IsToBePaid() {
			bool result1 = PaymentInfo.GetAmount(Iterator.Document, CoreModel) > 0;
			bool result2 = (PaymentInfo.GetPaymentInfoImplementation() != null);
			return result1 && result2;
		}

		/// <summary>
		/// The subscription takes precedence: when it is SignSubmit its SignObject wins even if the
		/// template is also SignSubmit; when neither is, the result stays Undefined.
		/// </summary>
		internal SignObjects SignObject {
			get {
				SignObjects result = SignObjects.Undefined;
				if (SubscriptionContext != null && SubscriptionContext.SignMode == Services.SignModes.SignSubmit) {
					result = SubscriptionContext.SignObject;
				}else if (Template.SignMode == Services.SignModes.SignSubmit) {
					result = Template.SignObject;
				}
				return result;
			}
		}

		public int? SecurityLevel { get; internal set; }
		#endregion

		public List<ValidateResult> ValidationErrors { get; private set; }
		public Dictionary<string, string> FocusMessages { get; private set; }
		public Dictionary<string, string> ClickMessages { get; private set; }

		/// <summary>
		/// A null id throws, an empty message is silently ignored, and a later registration for the
		/// same id overwrites the earlier text.
		/// </summary>
		public void RegisterFocusHelp(string id, string message) {
			if (id == null) throw new ArgumentNullException("id");
			if (string.IsNullOrEmpty(message)) return;
			message = ModifyText(message);
			FocusMessages[id] = message;
		}
		public void RegisterClickHelp(string id, string message) {
			if (id == null) throw new ArgumentNullException("id");
			if (string.IsNullOrEmpty(message)) return;
			message = ModifyText(message);
			ClickMessages[id] = message;
		}
		/// <summary>
		/// Doubled CR and LF are collapsed before CRLF becomes a break, so "\r\r\n" first turns
		/// into "\r\n" and then into "&lt;br/&gt;"; quotes get a backslash, so "it's" becomes
		/// "it\'s". A lone CR or LF stays as it is.
		/// </summary>
		private string ModifyText(string text) {
			if (string.IsNullOrEmpty(text)) return text;
			text = text.Replace("\r\r", "\r");
			text = text.Replace("\n\n", "\n");
			text = text.Replace("\r\n", "<br/>");
			text = text.Replace("\"", "\\\"");
			text = text.Replace("'", @"\'");
			return text;
		}

		public Dictionary<string, Field> Fields { get; set; }
		public IExecutionContext ExecutionContext { get; set; }


		/// <summary>
		/// False both when the list is null and when it is empty.
		/// </summary>
		public bool HasValidationErrors() {
			return ValidationErrors != null && ValidationErrors.Count > 0;
		}

		/// <summary>
		/// Iterator, core model, consumer context and template are required; the submit user and
		/// subscription context may be null. The message collections are created here so the
		/// Register methods work straight away.
		/// </summary>
		public ViewerContext(ViewerMode viewerMode, Core.IeDocumentIterator _iterator, Core.Model.ICoreModel _coreModel,ConsumerContext _consumerContext, eDocumentTemplate _template, SubmitUser _submitUser, SubscriptionContext _subscriptionContext) {
			if (_iterator == null) throw new ArgumentNullException("_iterator");
			if (_coreModel == null) throw new ArgumentNullException("_coreModel");
			if (_consumerContext == null) throw new ArgumentNullException("_consumerContext");
			if (_template == null) throw new ArgumentNullException("_template");

			this.viewerMode = viewerMode;
			this._iterator = _iterator;
			this._coreModel = _coreModel;
			this._consumerContext = _consumerContext;
			this._submitUser = _submitUser;
			this._template = _template;
			this._subscriptionContext = _subscriptionContext;

			ValidationErrors = new List<ValidateResult>();
			FocusMessages = new Dictionary<string, string>();
			ClickMessages = new Dictionary<string, string>();
		}

		internal ICollection<string> GetAvailableCultures() {
			return GetAvailableCultures(ConsumerContext, SubscriptionContext, ViewerMode);
		}
		/// <summary>
		/// Returns null in Preview mode or when no codes remain; a null result means no
		/// restriction, because IsAvailableCulture accepts every culture in that case. A non-empty
		/// subscription list replaces the consumer's list. Example: "en-GB,,nb-NO" gives ["en-GB",
		/// "nb-NO"]. Entries are not trimmed, so "en, fr" yields " fr".
		/// </summary>
		internal static ICollection<string> GetAvailableCultures(ConsumerContext consumerContext, SubscriptionContext subscriptionContext, ViewerMode viewerMode) {
			if (consumerContext == null) throw new ArgumentNullException("consumerContext");
			if (consumerContext.Consumer == null) throw new ArgumentException("consumerContext.Consumer cannot be null", "consumerContext");

			if (viewerMode == ViewerMode.Preview) return null;

			string consumerAvailableCultures;
			if (subscriptionContext != null && ! string.IsNullOrEmpty(subscriptionContext.AvailableCultures)) {
				consumerAvailableCultures = subscriptionContext.AvailableCultures;
			}else {
				consumerAvailableCultures = consumerContext.Consumer.AvailableCultures;
			}

			ICollection<string> result = null;
			if (!string.IsNullOrEmpty(consumerAvailableCultures)) {
				string[] codes = consumerAvailableCultures.Split(new char[] {','}, StringSplitOptions.RemoveEmptyEntries);
				if (codes.Length != 0) {
					result = new List<string>(codes);
				}
			}
			return result;
		}

		public List<Resource> GetAvailableResources() {
			if (Template == null) throw new InvalidOperationException("Cannot GetAvailableResources() when template is null.");
			if (Iterator == null) throw new InvalidOperationException("Cannot GetAvailableResources() when iterator is null.");
			// Passes the iterator's document default culture as the fallback, along with this
			// context's culture list.
			return GetAvailableResources(Template, Iterator.Document.DefaultCulture, GetAvailableCultures());
		}
		/// <summary>
		/// Keeps the template resources whose culture passes IsAvailableCulture. A template without
		/// resources gives an empty list.
		/// </summary>
		internal static List<Resource> GetAvailableResources(eDocumentTemplate template, CultureInfo defaultCulture, ICollection<string> availableCultures) {
			if (template == null) throw new ArgumentNullException("template");
			if (defaultCulture == null) throw new ArgumentNullException("defaultCulture");

			List<Resource> result = new List<Resource>();
			if (template.Resources != null && template.Resources.Length != 0) {
				foreach (Resource resource in template.Resources) {
					if (IsAvailableCulture(availableCultures, new CultureInfo(resource.Culture))) {
						result.Add(resource);
					}
				}
				if (result.Count == 0) {
					// When nothing passes the filter, the result falls back to a resource whose
					// culture name exactly equals the default culture's name. If none matches, the
					// list stays empty.
					Resource resource = Array.Find(template.Resources, resource1 => resource1.Culture == defaultCulture.Name);
					if (resource != null) result.Add(resource);
				}
				// Ordered by the culture's display name, so the order follows the display language
				// rather than the codes.
				result.Sort((resource, resource1) => resource.CultureInfo.DisplayName.CompareTo(resource1.CultureInfo.DisplayName));
			}
			return result;
		}


		/// <summary>
		/// Walks up the parent chain of the requested culture, stopping at the invariant culture.
		/// Example: with available {"en"}, en-GB is not listed but its parent "en" is, so the
		/// result is true. A null or empty list allows every culture.
		/// </summary>
		internal static bool IsAvailableCulture(ICollection<string> available, CultureInfo requested) {
			if (available == null || available.Count == 0) return true;

			do {
				if (available.Contains(requested.Name)) {
					return true;
				}
				requested = requested.Parent;
			} while (requested != CultureInfo.InvariantCulture);
			return false;
		}
	}
}
