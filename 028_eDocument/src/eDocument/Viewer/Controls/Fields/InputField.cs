/*
 * Shared base for editable viewer fields. Construct builds the caption label and explanation link,
 * and EvaluateEnabled climbs parent grids and containers before asking the core field. Validation
 * goes through the core field, and every failing link in the result chain becomes a BaseValidator
 * registered on the viewer model. Script attributes are merged into the subclass's inner web
 * controls instead of overwriting them. Subclasses supply the inner controls, focus ID and saving,
 * and they must add the label and call AddExplanationLink when they build child controls.
 */
using System;
using Common.Logging;
using System.Collections.Generic;
using eDocument.Viewer.Model;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls.Fields {
	/// <summary>
	/// All concrete fields should extend this class.
	/// </summary>
	internal abstract class InputField: Field, IInputField, ISaveableField {
		private static ILog log = LogManager.GetLogger(typeof(InputField).FullName);
		/// <summary>
		/// Created in Construct only when the core field shows its built-in caption, so it stays
		/// null otherwise.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblLabel;
		/// <summary>
		/// Stays null unless Construct found an explanation; AddExplanationLink tests for null
		/// before adding it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlAnchor lnkExplanationLink;
		private System.Web.UI.HtmlControls.HtmlImage imgExplanationImage;
		private bool _skipSave = false;

		/// <summary>
		/// Cascades the css class name to the child (inner) controls.
		/// </summary>
		internal abstract string InnerCssClass { get; set; }

		public abstract bool AutoPostBack { set; }
		/// <summary>
		/// InsertInnerAttribte and AddInnerAttribte cast each element to WebControl, so every entry
		/// must already be built before those helpers run.
		/// </summary>
		public abstract System.Collections.ArrayList InnerWebControls { get; }
		public abstract bool CanHaveFocus { get; }

		protected abstract string FocusFieldID { get; }

		public abstract void SaveValue();

		/// <summary>
		/// True only for a key field with at least one dependent field. IsKeyField being true
		/// already guarantees FieldRelation is non-null before DependentFields is read.
		/// </summary>
		protected bool IsKeyFieldWithDependentValues {
			get {
				return (IsKeyField && coreField.FieldRelation.DependentFields.Count > 0);
			}
		}
		internal bool SkipSave {
			get {
				return _skipSave;
			}
			set {
				_skipSave = value;
			}
		}
		public string GiveFocusToFieldWithInnerGuidOnError {
			get {
				return CoreField.InnerGuid;
			}
		}
		
		/// <summary>
		/// A direct cast: a core field that does not implement IInput throws InvalidCastException
		/// here, while a null core field yields null. CoreInputField below follows the same rule.
		/// </summary>
		public eDocument.Controls.IInput IInput {
			get {
				return (eDocument.Controls.IInput) coreField;
			}
		}

		public eDocument.Controls.InputField CoreInputField {
			get {
				return (eDocument.Controls.InputField) coreField;
			}
		}

		/// <summary>
		/// When multiple Viewer sections are all on one web page, this property
		/// is used to ensure that the focus ID of each field is unique, 
		/// and the focus ID will be found on the proper page.
		/// </summary>
		internal virtual string UniqueFocusFieldID {
			get {
				string key = null;

				// Parent is already known to be non-null, so the middle test reduces to the parent
				// having an ID. A PanelRowInstance parent is passed over in favour of the
				// section's client ID. Example: parent ClientID "sec_grid", ID "f1" and focus ID
				// "g1" give "sec_grid_f1_g1". With no usable key, the null concatenates as empty
				// and gives "_f1_g1".
				if(this.Parent != null && (this.Parent == null || ValueUtil.HasValue(this.Parent.ID)) && !(this.Parent is PanelRowInstance)) {
					key = this.Parent.ClientID;
				} else if(ViewerModel.ViewerSection != null) {
					key = ViewerModel.ViewerSection.ClientID;
				}

				return key + "_" + this.ID + "_" + this.FocusFieldID;
			}
		}

		public event EventHandler<EventArgs> ValueChanged;
		protected void OnValueChange(EventArgs e) {
			if(ValueChanged != null) {
				ValueChanged(this, e);
			}
		}

		/// <summary>
		/// <code>InputField</code> constructor
		/// </summary>
		/// <param name="viewerModel">Reference to the viewer's object model</param>
		public InputField(ViewerModel viewerModel) : base(viewerModel) {
		}

		/// <summary>
		/// Returns false as soon as any level is disabled. It checks the data grid owning the
		/// parent row first, then recursively a parent container that is itself an InputField, and
		/// only then the core field's rule for this container instance.
		/// </summary>
		public bool EvaluateEnabled() {
			if(ParentRowInstance != null && ParentRowInstance.CoreRowInstance != null 
				&& ParentRowInstance.CoreRowInstance.ParentDataGrid != null && !ParentRowInstance.CoreRowInstance.ParentDataGrid.Enabled) {
				return false;
			} else {
				if(ParentFieldContainer != null) {
					InputField parentAsField = ParentFieldContainer as InputField;
					if(parentAsField != null)
						if(!parentAsField.EvaluateEnabled())
							return false;
				}
				return CoreInputField.EvaluateEnabled(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator);
			}
		}

		/// <summary>
		/// Makes this field's client event call the script of every condition output it drives.
		/// Example: outer GUID "r1" and outputs "fA" and "fB", both with Show conditions, give
		/// "r1_fA();r1_fB();". An existing handler under the same event name keeps its script and
		/// gets ";" plus this text appended.
		/// </summary>
		protected void SetupJavaScriptEventAttribute(System.Web.UI.AttributeCollection attrCollection) {
			eDocument.Controls.InputField indexedField = CoreInputField;
			Dictionary<eDocument.Controls.Field, List<eDocument.Controls.Field>> inputOuputMap = indexedField.Parent.GetInputOutputMapping();
			// skip if the field is not an input to the conditions
			if(!inputOuputMap.ContainsKey(indexedField)) return;

			string objectID = string.Empty;
			if(ContainerIdentificator != null && !string.IsNullOrEmpty(ContainerIdentificator.OuterGuid))
				objectID = ContainerIdentificator.OuterGuid + "_";

			System.Text.StringBuilder text = new System.Text.StringBuilder();
			foreach(eDocument.Controls.Field outputField in inputOuputMap[indexedField]) {
				// skip non-visible output fields because they are not rendered; they are just indexed in the CoreSection
				if(outputField.GetConditions(eDocument.Core.Fluent.Conditionally.ConditionType.Show).Count == 0)
					continue;
				text.Append(objectID + outputField.Id + "();");
			}

			string functionEventName = indexedField.GetJavaScriptEventAttributeName();
			string functionToInvoke = text.ToString();

			if(attrCollection[functionEventName] == null) {
				attrCollection.Add(functionEventName, functionToInvoke);
			} else {
				attrCollection[functionEventName] += ";" + functionToInvoke;
			}
		}

		/// <summary>
		/// Starts from a passing result, so a field hidden for this container instance is never
		/// validated and reports valid. For a visible field, the core result is returned unchanged
		/// after its failures become validators.
		/// </summary>
		public eDocument.Controls.ValidateResult Validate() {
			eDocument.Controls.ValidateResult validateResult = new eDocument.Controls.ValidateResult(true);

			bool isVisible = CoreInputField.EvaluateVisible(ViewerModel.ViewerContext.CoreModel, ContainerIdentificator, true);
			if(isVisible) {
				eDocument.Controls.ValidateRequest validateRequest = GetValidateRequest(ViewerModel.ValidationMode);

				// The core's validators are fields of the page of their own; their viewer
				// BaseValidator runs them.
				validateResult = CoreInputField.Validate(validateRequest);

				if(!validateResult.IsValidChain) {
					ProcessValidationResult(validateResult);
				}
			}
			return validateResult;
		}

		/// <summary>
		/// Recurses down NextResult and adds one BaseValidator per invalid link. A chain of three
		/// where the first and third fail registers two validators, each pointing at this field
		/// with its own message.
		/// </summary>
		private void ProcessValidationResult(eDocument.Controls.ValidateResult validateResult) {
			if(!validateResult.IsValid) {
				eDocument.Viewer.Controls.Validators.BaseValidator validator = new eDocument.Viewer.Controls.Validators.BaseValidator(ViewerModel);
				validator.ErrorMessage = validateResult.ErrorMessage;
				validator.FieldToValidate = this;
				ViewerModel.AddValidator(validator);
			}
			if(validateResult.NextResult != null)
				ProcessValidationResult(validateResult.NextResult);
		}

		/// <summary>
		/// Carries the container identificator so the core validates the value of this row or panel
		/// instance.
		/// </summary>
		protected virtual eDocument.Controls.ValidateRequest GetValidateRequest(eDocument.DOM.ValidationMode validationMode) {
			eDocument.Controls.ValidateRequest obj = new eDocument.Controls.ValidateRequest(validationMode, ViewerModel.ViewerContext.CoreModel, ViewerModel.ViewerContext.Iterator.Document);
			obj.ContainerIdentificator = ContainerIdentificator;
			obj.Model = ViewerModel.ViewerContext.CoreModel;
			obj.ValidationMode = validationMode;
			return obj;
		}

		/// <summary>
		/// Calls the base first because the base stores the core field that CoreInputField casts.
		/// </summary>
		public override void Construct(eDocument.Controls.Field coreField) {
			base.Construct(coreField);
			if(CoreInputField.ShowBuiltInCaption) {
				lblLabel = new System.Web.UI.WebControls.Label();
				lblLabel.Text = this.coreField.Caption;
				// The suffix goes only on required fields and only when one is configured: caption
				// "Name" with suffix "*" becomes "Name*".
				if(!string.IsNullOrEmpty(ViewerModel.RequiredFieldSuffix) && CoreInputField.Required) {
					lblLabel.Text += ViewerModel.RequiredFieldSuffix;
				}
				if(!ViewerModel.DisableInlineStyles) {
					lblLabel.Style.Add("OVERFLOW", "visible");
					lblLabel.Style.Add("word-wrap", "normal");
					lblLabel.Style.Add("POSITION", "relative");
				}
				// Only style flags that are set are copied, and the size only when it converts to
				// a non-empty FontUnit, so unset values keep the label's defaults.
				if(this.coreField.CaptionFont != null) {
					if(coreField.CaptionFont.Bold)
						lblLabel.Font.Bold = this.coreField.CaptionFont.Bold;
					if(coreField.CaptionFont.Italic)
						lblLabel.Font.Italic = this.coreField.CaptionFont.Italic;
					if(coreField.CaptionFont.Underline)
						lblLabel.Font.Underline = this.coreField.CaptionFont.Underline;
					if(coreField.CaptionFont.GetWebFontUnit() != System.Web.UI.WebControls.FontUnit.Empty)
						lblLabel.Font.Size = this.coreField.CaptionFont.GetWebFontUnit();
				}
			}
			if(CoreInputField.HasExplanation) {
				SetupExplanation();
			}
		}
		/// <summary>
		/// Puts the same script on both the focus and click events. The script clears shown help,
		/// then shows this field's help text when it exists, with double quotes turned into
		/// &amp;quot; so the text stays inside a double-quoted HTML attribute. Existing script
		/// under either key is extended by direct concatenation.
		/// </summary>
		protected virtual void CreateJavaScriptFieldHelpAttribute(System.Web.UI.AttributeCollection attributeCollection) {
			if(!ViewerModel.ShouldCreateFieldHelpJavaScript()) {
				return;
			}

			string key = null;
			string value = null;

			key = eDocument.Viewer.Util.JavaScriptEvent.OnFocus.ToString();

			value = "eDocumentViewerClearFieldHelp();";

			if(ValueUtil.HasValue(CoreInputField.HelpText)) {
				string helptext = CoreInputField.HelpText;
				helptext = helptext.Replace("\"", "&quot;");
				value += JavaScriptRepository.GetFieldHelpFunctionCall(helptext);
			}

			if(attributeCollection[key] == null) {
				attributeCollection.Add(key, value);
			} else {
				attributeCollection[key] += value;
			}

			key = eDocument.Viewer.Util.JavaScriptEvent.OnClick.ToString();

			if(attributeCollection[key] == null) {
				attributeCollection.Add(key, value);
			} else {
				attributeCollection[key] += value;
			}
		}

		/// <summary>
		/// Gives the explanation link's href. It is empty when help script is off or no explanation
		/// is set, and quotes are escaped as for help text.
		/// </summary>
		protected string GetJavaScriptFieldExplanationHref() {
			if(!ViewerModel.ShouldCreateFieldHelpJavaScript()) {
				return "";
			}
			
			string value = "";
			if(ValueUtil.HasValue(CoreInputField.Explanation)) {
				string text = CoreInputField.Explanation;
				text = text.Replace("\"", "&quot;");
				value += JavaScriptRepository.GetFieldExplanationFunctionCall(text);
			}

			return value;
		}

		/// <summary>
		/// Prepends the value to each inner control's attribute unless the text already occurs
		/// there. Example: existing "b();" with "a();" becomes "a();b();", and inserting "b();"
		/// again leaves it unchanged.
		/// </summary>
		public void InsertInnerAttribte(string attributeName, string attributeValue) {
			System.Collections.ArrayList controls = InnerWebControls;
			foreach(System.Web.UI.WebControls.WebControl control in controls) {
				if(control.Attributes[attributeName] == null) {
					control.Attributes.Add(attributeName, attributeValue);
				} else {
					// only append the details if they don't already exist
					// attributes can be set through the field.getproperties method
					// and when rows are copied from navigator the attributeCollection
					// will already contain the action we are looking for.
					string current = control.Attributes[attributeName];
					if(current.IndexOf(attributeValue) == -1) {
						current = attributeValue + current;
						control.Attributes[attributeName] = current;
					}
				}
			}
		}

		/// <summary>
		/// Same duplicate check as InsertInnerAttribte, but the value goes to the end: "b();" plus
		/// "a();" becomes "b();a();".
		/// </summary>
		public void AddInnerAttribte(string attributeName, string attributeValue) {
			System.Collections.ArrayList controls = InnerWebControls;
			foreach(System.Web.UI.WebControls.WebControl control in controls) {
				if(control.Attributes[attributeName] == null) {
					control.Attributes.Add(attributeName, attributeValue);
				} else {
					// only append the details if they don't already exist
					// attributes can be set through the field.getproperties method
					// and when rows are copied from navigator the attributeCollection
					// will already contain the action we are looking for.
					string current = control.Attributes[attributeName];
					if(current.IndexOf(attributeValue) == -1) {
						control.Attributes[attributeName] += attributeValue;
					}
				}
			}
		}

		/// <summary>
		/// Builds the link and icon on each Construct. The icon starts deselected and gets a fresh
		/// GUID id every time, which its click handler passes to ChangeHelpIcon.
		/// </summary>
		private void SetupExplanation() {
			lnkExplanationLink = new System.Web.UI.HtmlControls.HtmlAnchor();
			lnkExplanationLink.HRef = GetJavaScriptFieldExplanationHref();

			imgExplanationImage = new System.Web.UI.HtmlControls.HtmlImage();
			imgExplanationImage.Border = 0;
			imgExplanationImage.Src = ViewerModel.ExplanationImageUrlDeselected;
			imgExplanationImage.Attributes.Add("onclick", "ChangeHelpIcon(this.id)");
			imgExplanationImage.Attributes.Add("name", "helpIcon");
			imgExplanationImage.Attributes.Add("id", Guid.NewGuid().ToString());
			lnkExplanationLink.Controls.Add(imgExplanationImage);
		}

		/// <summary>
		/// Subclasses call this while building child controls; the link exists only when Construct
		/// found an explanation.
		/// </summary>
		protected virtual void AddExplanationLink() {
			if(lnkExplanationLink != null) {
				// Inputtable DataGrid is a special case; the DataGrid class handles the link itself
				if(!this.IsDataGridContained) {
					Controls.Add(lnkExplanationLink);
				}
			}
		}
	}
}
