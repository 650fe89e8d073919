using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Common.Logging;
using eDocument.Viewer.Controls.Designers;
using eDocument.Viewer.Model;
using eDocument.Viewer.Resources;
using eDocument.Viewer.Util;

namespace eDocument.Viewer.Controls
{
	/// <summary>
	/// This control is responsible of laying out the guidance box. Errors, help, 
	///	and field help for the current user interface section will be added so
	/// they can be shown to the user.
	/// </summary>
	/// <example>
	/// Example: Add the GuidanceBox to a web page
	/// <code>
	/// &lt;evdoc:GuidanceBox  Height="100%" Width="100%" DisplayErrors="true" id="GuidanceBox1" runat="server" /&gt;
	/// </code>
	/// </example>
	[global::System.ComponentModel.Designer("belbeVex.Viewer.Controls.Designers.GuidanceBoxDesign, belbeVex.Viewer")]
	public sealed class GuidanceBox : ViewerPanel
	{
		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(global::eDocument.Viewer.Controls.GuidanceBox).FullName);

		private global::eDocument.Viewer.Controls.FieldHelp fieldHelp = null;
		private global::eDocument.Viewer.Controls.SectionHelp sectionHelp = null;
		private global::eDocument.Viewer.Controls.SectionErrors sectionErrors = null;
		private bool displayErrors;

		private global::System.Web.UI.WebControls.Style sectionErrorsStyle = null;
		private global::System.Web.UI.WebControls.Style sectionHelpStyle = null;
		private global::System.Web.UI.WebControls.Style fieldHelpStyle = null;
		private global::System.String activeBackgroundColor;
		private global::System.String inactiveBackgroundColor;
		private global::System.Int32 rightMargin;
		private global::System.Web.UI.WebControls.ValidationSummaryDisplayMode displayMode;
		private global::System.Boolean showErrorsAsLinks;
		private bool showPageTitleWhenErrorResidesOnDifferentPage;
		private bool insertBreakBetweenErrors;

		/// <summary>
		/// Gets or sets the instance of the fieldHelp control in charge 
		/// of rendering the field help.
		/// </summary>
		/// <value>
		/// The FieldHelp object.
		/// </value>
		internal global::eDocument.Viewer.Controls.FieldHelp FieldHelp
		{
			get { return fieldHelp; }
			set { fieldHelp = value; }
		}

		/// <summary>
		/// Gets or sets the instance of the sectionHelp control in charge
		/// of rendering the section help.
		/// </summary>
		/// <value>
		/// The SectionHelp object.
		/// </value>
		internal global::eDocument.Viewer.Controls.SectionHelp SectionHelp
		{
			get { return sectionHelp; }
			set { sectionHelp = value; }
		}

		/// <summary>
		/// Gets or sets the instance of the sectionErrors control in charge 
		/// of rendering the section errors.
		/// </summary>
		/// <value>
		/// The SectionErrors object.
		/// </value>
		internal global::eDocument.Viewer.Controls.SectionErrors SectionErrors
		{
			get { return sectionErrors; }
			set { sectionErrors = value; }
		}

		/// <summary>
		/// Gets or sets the style for the section errors.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.Web.UI.WebControls.Style SectionErrorsStyle
		{
			get
			{
				if (sectionErrorsStyle == null)
				{
					sectionErrorsStyle = new global::System.Web.UI.WebControls.Style();
				}

				return sectionErrorsStyle;
			}
			set { sectionErrorsStyle = value; }
		}

		/// <summary>
		/// Gets or sets the style for the section help.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.Web.UI.WebControls.Style SectionHelpStyle
		{
			get
			{
				if (sectionHelpStyle == null)
				{
					sectionHelpStyle = new global::System.Web.UI.WebControls.Style();
				}

				return sectionHelpStyle;
			}
			set { sectionHelpStyle = value; }
		}

		/// <summary>
		/// Gets or sets the style for the field help.
		/// </summary>
		[global::System.ComponentModel.Bindable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.Web.UI.WebControls.Style FieldHelpStyle
		{
			get
			{
				if (fieldHelpStyle == null)
				{
					fieldHelpStyle = new global::System.Web.UI.WebControls.Style();
				}

				return fieldHelpStyle;
			}
			set { fieldHelpStyle = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value to be set when the error is on a page
		/// different than the page where the guidance box resides. This is basically
		/// TRUE for all pages except when the viewer is in print mode because then
		/// all the errors will appear on one page called the summary.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public bool ShowPageTitleWhenErrorResidesOnDifferentPage
		{
			get { return showPageTitleWhenErrorResidesOnDifferentPage; }
			set { showPageTitleWhenErrorResidesOnDifferentPage = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value that will enforce that a break will be added between each
		/// error. The default value is true.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("If set to true, inserts a <br/> tag between the errors. Only supported in List mode.")]
		public bool InsertBreakBetweenErrors
		{
			get { return insertBreakBetweenErrors; }
			set { insertBreakBetweenErrors = value; }
		}

		/// <summary>
		/// Gets or sets the styling for the section errors.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.Web.UI.WebControls.ValidationSummaryDisplayMode ValidationSummaryDisplayMode
		{
			get { return displayMode; }
			set { displayMode = value; }
		}

		/// <summary>
		/// Determines if the validation summary will be shown with links in the display. 
		/// The alternative is to display them as plain strings.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		public global::System.Boolean ShowErrorsAsLinks
		{
			get { return showErrorsAsLinks; }
			set { showErrorsAsLinks = value; }
		}

		/// <summary>
		/// Determines if the validation summary will be displayed or not. 
		/// If set to false (the default value is true), only help and field help will be displayed.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("Set to true if you want the guidance box to display errors.")]
		public global::System.Boolean DisplayErrors
		{
			get { return displayErrors; }
			set { displayErrors = value; }
		}

        /// <summary>
        /// Gets or sets the margin on the right in pixels. This property is to avoid the horizontal scrollbar
        /// which shows up when the divElement is larger than the iframeElement.
        /// </summary>
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.Category("belbeVex")]
        [global::System.ComponentModel.Description("The margin to the right in pixels. to avoid ie horizontal scrollbar.")]
        public global::System.Int32 RightMargin
        {
            get { return rightMargin; }
            set { rightMargin = value; }
        }

		/// <summary>
		/// Gets or sets the color that will be set for the guidance box background color when it contains some text.
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The color that will be set for the guidance box background color when it contains some text.")]		
		public global::System.String ActiveBackgroundColor
		{
			get { return activeBackgroundColor; }
			set { activeBackgroundColor = value; }
		}

		/// <summary>
		/// Gets or sets the color that will be set for the guidance box background color when it contains no text (i.e. when it is empty).
		/// </summary>
		[global::System.ComponentModel.Browsable(true)]
		[global::System.ComponentModel.Category("belbeVex")]
		[global::System.ComponentModel.Description("The color that will be set for the guidance box background color when it contains no text (i.e. when it is empty).")]		
		public global::System.String InactiveBackgroundColor
		{
			get { return inactiveBackgroundColor; }
			set { inactiveBackgroundColor = value; }
		}

		protected override global::System.Web.UI.HtmlTextWriterTag TagKey
		{
			get { return global::System.Web.UI.HtmlTextWriterTag.Div; }
		}

		/// <summary>
		/// Both constructors set the same defaults: errors shown, errors as links, a break between
		/// errors, and red error text. A change to one constructor must be copied to the other.
		/// </summary>
		public GuidanceBox()
			: base()
		{
			sectionHelp = new SectionHelp();
			sectionHelp.ID = "SectionHelpID";

			fieldHelp = new FieldHelp();
			fieldHelp.ID = "FieldHelpID";

			sectionErrors = new SectionErrors();
			sectionErrors.ID = "SectionErrorsID";

			displayErrors = true;

			ShowErrorsAsLinks = true;
			InsertBreakBetweenErrors = true;

			SectionErrorsStyle.ForeColor = Color.Red;
		}

		public GuidanceBox(ViewerModel viewerModel)
			: base(viewerModel)
		{
			sectionHelp = new SectionHelp();
			sectionHelp.ID = "SectionHelpID";

			fieldHelp = new FieldHelp();
			fieldHelp.ID = "FieldHelpID";

			sectionErrors = new SectionErrors();
			sectionErrors.ID = "SectionErrorsID";

			displayErrors = true;

			ShowErrorsAsLinks = true;
			InsertBreakBetweenErrors = true;

			SectionErrorsStyle.ForeColor = Color.Red;
		}

		protected override void CreateChildControls()
		{
			try
			{
				if (!ViewerModel.IsError)
				{
					// The base children are built and then cleared, so only the errors, section
					// help and field help added below are kept, in that order.
					base.CreateChildControls();

					Controls.Clear();

					if (OverflowMode != OverflowMode.Hidden)
					{
						// Hidden is not written as an inline style, so nothing is emitted for that
						// mode.
						Style.Add(HtmlTextWriterStyle.Overflow, OverflowMode.ToString());
					}
					// Height and Width are written with the unit that was set. A zero value means
					// no inline size is written. For example, Width="100%" gives "100%".
					if (Height.Value != 0) Style.Add(HtmlTextWriterStyle.Height, Height.ToString(CultureInfo.InvariantCulture));
					if (Width.Value != 0) Style.Add(HtmlTextWriterStyle.Width, Width.ToString(CultureInfo.InvariantCulture));

					if (DisplayErrors)
					{
						// The errors control is only added when validators exist. If none exist,
						// ViewerModel.ViewerSectionErrors is not set by this box during this pass.
						if (ViewerModel.Validators.Count > 0)
						{
							CreateSectionErrors();
						}
					}

					// This checks this box's own section help, which is assigned to the model at
					// the end of CreateSectionHelp. Section help is shown only when it contains text.
					sectionHelp.ViewerModel = ViewerModel;
					if (sectionHelp.ContainsText())
					{
						CreateSectionHelp();
					}

					// Field help is always added, even when it is empty, because the registered
					// field help scripts expect its element to exist.
					CreateFieldHelp();

					JavaScriptSetup();
				}
			}
			catch
			{
				RegisterException();
				throw;
			}
		}

		private void JavaScriptSetup()
		{
			if (ViewerModel.ShouldCreateFieldHelpJavaScript())
			{
				// The fixed keys let RegisterClientScriptBlock emit each script only once per
				// page, even with several guidance boxes.
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "___fieldhelp", ViewerModel.JavaScriptRepository.FieldHelpFunction);
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "___clearFieldHelp", ViewerModel.JavaScriptRepository.ClearFieldHelpFunction);
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "___fieldExplanation", ViewerModel.JavaScriptRepository.FieldExplanationFunction);
				Page.ClientScript.RegisterClientScriptBlock(GetType(), "___clearFieldExplanation", ViewerModel.JavaScriptRepository.ClearFieldExplanationFunction);
			}
		}

		private void CreateSectionErrors()
		{
			// The child width is the box width minus RightMargin. For example, a width of 300 with
			// RightMargin 20 gives 280px. A margin larger than the width gives a negative pixel
			// value.
			if (Width.Value != 0) sectionErrors.Width = Unit.Pixel((Int32)Width.Value - RightMargin);
			
			sectionErrors.ViewerModel = ViewerModel;
			sectionErrors.ShowPageTitleWhenErrorResidesOnDifferentPage = ShowPageTitleWhenErrorResidesOnDifferentPage;
			sectionErrors.InsertBreakBetweenErrors = InsertBreakBetweenErrors;

			sectionErrors.ValidationSummaryDisplayMode = ValidationSummaryDisplayMode;
			sectionErrors.ShowErrorsAsLinks = ShowErrorsAsLinks;
			sectionErrors.ApplyStyle(SectionErrorsStyle);
			
			Controls.Add(sectionErrors);

			// The errors control is published to the model so that other controls can reach the
			// rendered errors through it.
			ViewerModel.ViewerSectionErrors = sectionErrors;
		}

		private void CreateSectionHelp()
		{
			if (Width.Value != 0) sectionHelp.Width = Unit.Pixel((Int32)Width.Value - RightMargin);
			
			sectionHelp.ViewerModel = ViewerModel;
			sectionHelp.ApplyStyle(SectionHelpStyle);
			sectionHelp.OverflowMode = OverflowMode.Visible;
			this.Controls.Add(sectionHelp);

			ViewerModel.ViewerSectionHelp = sectionHelp;
		}

		private void CreateFieldHelp()
		{
			if (Width.Value != 0) fieldHelp.Width = Unit.Pixel((Int32)Width.Value - RightMargin);

			fieldHelp.ViewerModel = ViewerModel;
			fieldHelp.ApplyStyle(FieldHelpStyle);
			fieldHelp.OverflowMode = OverflowMode.Visible;
			Controls.Add(fieldHelp);

			ViewerModel.ViewerFieldHelp = fieldHelp;
		}
	}
}
