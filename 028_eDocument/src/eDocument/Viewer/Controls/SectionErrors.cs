/*
 * Builds a validation summary panel from the validators held in the viewer model. Each rebuild
 * clears the children and applies overflow and size styles. Unless the summary page is showing, it
 * then turns every validator into one WebControl through GetErrorLink and wraps the controls in
 * list, bullet or paragraph markup. GetErrorLink picks one of three controls: a javascript
 * hyperlink that focuses a field on the current section, a SummaryLink for a field on another
 * section, or a plain Label. A SummaryLink click comes back through SummaryLink_Click and is
 * raised again as SummaryLinkClick, carrying the target section location and field guid.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;		
using eDocument.Viewer.Controls.Validators;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;
using BaseValidator = eDocument.Viewer.Controls.Validators.BaseValidator;

namespace eDocument.Viewer.Controls
{
	[
	Designer("eDocument.Viewer.Controls.Designers.SectionErrorsDesign, eDocument.Viewer"),
	]
	public sealed class SectionErrors : ViewerPanel, INamingContainer
	{
		/// <summary>
		/// Raised only from SummaryLink_Click, so it fires only for error links that point to a
		/// field on another section.
		/// </summary>
		internal event EventHandler<ViewerMoveEventArgs> SummaryLinkClick;
        void OnSummaryLinkClick(ViewerMoveEventArgs e)
        {
            if (SummaryLinkClick != null)
            {
                SummaryLinkClick(this, e);
            }
        }

		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(SectionErrors).FullName);

		// member variables
		#region Member variables

		bool showMessageBox;
		/// <summary>
		/// Read in CreateChildControls to choose the markup around each error: BulletList, List or
		/// SingleParagraph.
		/// </summary>
		ValidationSummaryDisplayMode displayMode;
		bool showErrorsAsLinks;
		bool showPageTitleWhenErrorResidesOnDifferentPage;
        bool insertBreakBetweenErrors;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating if the page title is appended to errors that reside on another page.
		/// </summary>
		[
			Bindable(true),
			Category("eDocument")
		]
		public bool ShowPageTitleWhenErrorResidesOnDifferentPage
		{
			get { return showPageTitleWhenErrorResidesOnDifferentPage; }
			set { showPageTitleWhenErrorResidesOnDifferentPage = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating if the control shows a message box for the errors.
		/// </summary>
		[
			Bindable(true),
			Category("eDocument"),
			Browsable(false)
		]
		public bool ShowMessageBox
		{
			get { return showMessageBox; }
			set { showMessageBox = value; }
		}

        /// <summary>
        /// Gets or sets a value indicating if the control inserts a break (&lt;br /&gt; tag) between errors.
        /// </summary>
        [
            Bindable(true),
            Category("eDocument"),
            Description("If set to true, inserts a <br/> tag between the errors. Only supported in List mode.")
        ]
        public bool InsertBreakBetweenErrors
        {
            get { return insertBreakBetweenErrors; }
            set { insertBreakBetweenErrors = value; }
        }


		/// <summary>
		/// Gets or sets a value indicating if the control lists the errors as a list, a bullet list or as a single paragraph.
		/// </summary>
		[
			Bindable(true),
			Category("eDocument")
		]
		public ValidationSummaryDisplayMode ValidationSummaryDisplayMode
		{
			get { return displayMode; }
			set { displayMode = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating if the control lists the errors as links that goes to the invalid field.
		/// </summary>
		[
			Bindable(true),
			Category("eDocument")
		]
		public bool ShowErrorsAsLinks
		{
			get { return showErrorsAsLinks; }
			set { showErrorsAsLinks = value; }
		}

		#endregion

		// constructors
        #region Constructors

		public SectionErrors (ViewerModel viewerModel) : base(viewerModel)
		{
			// Both constructors turn on break-separated, linked errors. The other flags start
			// false and the display mode starts at the enum's default value.
			this.InsertBreakBetweenErrors = true;
            this.ShowErrorsAsLinks = true;
		}

        public SectionErrors()
		{
			this.InsertBreakBetweenErrors = true;
            this.ShowErrorsAsLinks = true;
		}
        #endregion


        /// <summary>
        /// Lets code in the assembly rebuild the error list on demand, reading
        /// ViewerModel.Validators again.
        /// </summary>
        internal void UpdateChildControls()
		{
			CreateChildControls();
		}

		protected override void CreateChildControls()
		{
			try
			{
				if (ShouldCreateChildControls())
				{
					// Clearing first stops repeated calls from adding a second copy of every error
					// entry.
					Controls.Clear();

					// Add styles
					if (this.OverflowMode != Util.OverflowMode.Undefined)
						Style.Add("OVERFLOW", this.OverflowMode.ToString());

					// Height and width are written only when set and nonzero, and Unit.Value is
					// always suffixed with px, so a Unit of 50% becomes "50px".
					if (this.Height != Unit.Empty && this.Height.Value != 0)
						Style.Add("HEIGHT", this.Height.Value.ToString() + "px");

					if (this.Width != Unit.Empty && this.Width.Value != 0)
						Style.Add("WIDTH", this.Width.Value.ToString() + "px");

					// Skip all if we are on the summary page.
					if (ViewerContext.IsShowingSummaryPage)
					{
						// The styles added above stay in place, so on the summary page the panel
						// renders empty but keeps its size.
						return;
					}

					// With no validators nothing is added and the panel stays empty.
					if (ViewerModel.Validators.Count > 0)
					{
						ArrayList errorList = GetErrors();
                        if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.BulletList)
                        {
                            Controls.Add(new LiteralControl("<ul>"));
                        }

                        // Only List mode advances this counter, using it to spot the last entry.
                        // For example, three errors with breaks on give label, br, br, label, br,
                        // br, label, br.
                        int errorNumber = 1;
						foreach (WebControl label in errorList)
						{
							if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.BulletList)
                            { 								
								Controls.Add(new LiteralControl("<li>"));
							}

							Controls.Add(label);

							if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.List)
							{                                 
								Controls.Add(new LiteralControl("<br/>"));

								// HTML: Message;<br/>
                                if (errorNumber != errorList.Count && this.insertBreakBetweenErrors)
                                {
                                    Controls.Add(new LiteralControl("<br/>"));
                                }
                                errorNumber++;
							}
							else if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.SingleParagraph)
							{
								// HTML: Message;nbsp;
                                Controls.Add(new LiteralControl("&nbsp;"));
							}
							else if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.BulletList)
							{
								// HTML: Message;</li>
                                Controls.Add(new LiteralControl("</li>"));
							}
						}

                        if (this.ValidationSummaryDisplayMode == ValidationSummaryDisplayMode.BulletList)
                        {
                            Controls.Add(new LiteralControl("</ul>"));
                        }
					}
				}
			}
			catch
			{
				// The bare throw keeps the original exception and stack trace after the failure is
				// registered.
				RegisterException();
				throw;
			}
		}

		/// <summary>
		/// Returns one control per validator, in the order of ViewerModel.Validators.
		/// </summary>
		private ArrayList GetErrors()
		{
			ArrayList validatorList = new ArrayList();

			foreach (BaseValidator validator in ViewerModel.Validators)
			{
				validatorList.Add(GetErrorLink(validator));
			}

			return validatorList;
		}

		/// <summary>
		/// Counts every validator in the model as an error, just as GetErrors turns every validator
		/// into an entry.
		/// </summary>
		public bool ContainsErrors()
		{
			return ViewerModel.Validators.Count > 0;
		}

		/// <summary>
		/// Any container that is not a Panel is cast to DataGrid. The container's core field Id is
		/// inserted with a leading underscore right after the first occurrence of the section ID.
		/// For example, focus id "S1_F" with section "S1" and container Id "G" gives "S1_G_F".
		/// </summary>
		string GetUniqueFieldID(Fields.InputField inputField, Fields.IFieldContainer parentFieldContainer)
		{
			eDocument.Controls.Field coreField;
			if (parentFieldContainer is Fields.Panel)
			{
				coreField = ((Fields.Panel)parentFieldContainer).CoreField;
			}
			else
			{
                coreField = ((Fields.DataGrid)parentFieldContainer).CoreField;
			}

			string uniqueFocusFieldID = inputField.UniqueFocusFieldID;
			string outerGuid = coreField.Id;
			string sectionID = ViewerModel.ViewerSection.ID;
			int sectionIDLenght = sectionID.Length;
			int pos = uniqueFocusFieldID.IndexOf(sectionID);

			uniqueFocusFieldID = uniqueFocusFieldID.Insert(pos + sectionIDLenght, "_"+outerGuid);

			return uniqueFocusFieldID;
		}

		private WebControl GetErrorLink(BaseValidator validator)
		{
			WebControl errorControl = null;
			// A link needs a field that exists and can take focus; any other validator falls
			// through to the Label branch.
			bool canHaveFocus = (validator.FieldToValidate != null && validator.FieldToValidate.CanHaveFocus);

			// The flag is read from ViewerModel.ViewerSectionErrors rather than from this
			// instance.
			if (ViewerModel.ViewerSectionErrors.ShowErrorsAsLinks && canHaveFocus)
			{
				if (validator.IsFieldToValidateOnCurrentSection())
				{
					// is on current section
					HyperLink link = new HyperLink();
                    // The {id} placeholder is replaced below, giving a javascript: URL that calls
                    // the client function eDocumentViewerSetFieldFocus.
                    link.NavigateUrl = "javascript:eDocumentViewerSetFieldFocus(\"{id}\")";
					
					string id = null;
					// A field placed directly on the Section uses its own focus id. A field inside
					// a Panel or DataGrid needs the container's id added by GetUniqueFieldID.
					if (validator.FieldToValidate.ParentFieldContainer is Section)
					{
						id = validator.FieldToValidate.UniqueFocusFieldID;
					}
					else
					{
						id = GetUniqueFieldID(validator.FieldToValidate, validator.FieldToValidate.ParentFieldContainer);
					}

					link.NavigateUrl = link.NavigateUrl.Replace("{id}", id);
					
					link.ApplyStyle(ViewerModel.ViewerSectionErrors.ControlStyle);
					link.Text = validator.ErrorMessage;
					// Clears the width and height copied by ApplyStyle, so each link is not forced
					// to the panel's size.
					link.ControlStyle.Width = Unit.Empty;
					link.ControlStyle.Height = Unit.Empty;
					errorControl = link;
				}
				else
				{
					// is on another section than current section
					Viewer.Controls.Summary.SummaryLink link = new Viewer.Controls.Summary.SummaryLink();
					link.Text = validator.ErrorMessage;
					if (this.ShowPageTitleWhenErrorResidesOnDifferentPage)
					{						
						link.Text += " (" + ((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).Parent.Caption + ")";
					}
					// Builds the target location from the section index and path index of the
					// field's parent. The cast requires that parent's SectionLocation to be a
					// PathLocation.
					link.SectionLocation = new eDocument.Core.Model.IteratorLocation(((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).Parent.SectionLocation.SectionIndex, ((eDocument.DOM.PathLocation)((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).Parent.SectionLocation).PathIndex);

					// Choice controls get no FieldGuid, so the move event carries none for them.
					if (!(validator.FieldToValidate is Fields.ChoiceControl))
					{
						link.FieldGuid = ((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).InnerGuid;
					}

                    // SummaryLink_Click turns this click into a SummaryLinkClick event on this
                    // control.
                    link.Click += new System.EventHandler(SummaryLink_Click);
					link.ApplyStyle(ViewerModel.ViewerSectionErrors.ControlStyle);
					link.ControlStyle.Width = Unit.Empty;
					link.ControlStyle.Height = Unit.Empty;
					errorControl = link;
				}
			}
			else
			{
				// Is on current section?
				if (validator.FieldToValidate != null && ((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).Parent == ViewerModel.ViewerContext.Iterator.CurrentSection)
				{
					// is on current section
					Label errorLabel = new Label();
					errorLabel.Text = validator.ErrorMessage;
					errorLabel.ApplyStyle(ViewerModel.ViewerSectionErrors.ControlStyle);
					// Only the height is cleared here, so labels keep the width taken from the
					// panel's style.
					errorLabel.Height = Unit.Empty;
					errorControl = errorLabel;
				}
				else
				{
					// is on another section
					Label errorLabel = new Label();
					errorLabel.Text = validator.ErrorMessage;
					errorLabel.ApplyStyle(ViewerModel.ViewerSectionErrors.ControlStyle);
					errorLabel.Height = Unit.Empty;
					if (this.ShowPageTitleWhenErrorResidesOnDifferentPage && validator.FieldToValidate != null)
					{
						errorLabel.Text += " (" + ((eDocument.Controls.Field)((Viewer.Controls.Fields.InputField) validator.FieldToValidate).CoreInputField).Parent.Caption + ")";
					}
					errorControl = errorLabel;
				}
			}

			return errorControl;
		}

        void SummaryLink_Click(object sender, EventArgs e)
        {
            // The cast holds because this handler is attached only to SummaryLink instances in
            // GetErrorLink.
            Summary.SummaryLink link = (Summary.SummaryLink)sender;
            ViewerMoveEventArgs args = new ViewerMoveEventArgs();
            args.SectionLocation = link.SectionLocation;
            args.FieldGuid = link.FieldGuid;
            this.OnSummaryLinkClick(args);
        }
	}
}
