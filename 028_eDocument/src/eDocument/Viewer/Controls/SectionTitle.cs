/*
 * Renders the title of the current section, or of the summary page, in a one-row table, with an
 * optional second cell holding an explanation icon link. CreateChildControls clears the children
 * and then calls InitializeTable, which stores the table and row in fields. The later steps add
 * their cells to that row, so this order is needed. The title text always goes through
 * ParseHandler.Parse. An explanation appears only on regular sections.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;

namespace eDocument.Viewer.Controls
{
	[
	Designer("eDocument.Viewer.Controls.Designers.SectionTitleDesign, eDocument.Viewer"),
	Obsolete("Use PageTitle instead of SectionTitle; it renders 'cleaner' HTML.", false)
	]
	public sealed class SectionTitle : ViewerWebControl, INamingContainer
	{		
		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(SectionTitle).FullName);
		
		// member variables
		#region Member variables

		Table table;
		TableRow row;
		/// <summary>
		/// Replaced with a new label on every rebuild, so any outside reference must be read again
		/// after UpdateChildControls.
		/// </summary>
		internal Label lblSectionTitle;
		HtmlAnchor lnkExplanationLink;
		HtmlImage imgExplanationImage;

		#endregion


        #region Constructors

		public SectionTitle(eDocument.Viewer.Model.ViewerModel viewerModel) : base(viewerModel)
		{
		}

        public SectionTitle()
		{
		}

        #endregion

        internal void UpdateChildControls()
		{
			CreateChildControls();
		}

		#region Overridden Methods

		protected override void CreateChildControls()
		{
			
			try
			{
				if (ShouldCreateChildControls())
				{
					this.Controls.Clear();

					// The row field must exist before the title and explanation cells are added to
					// it.
					InitializeTable();
					CreateSectionTitleLabel();
					CreateSectionExplanationImage();					

				}
			}
			catch
			{
				RegisterException();
				throw;
			}
		}

		#endregion

		#region Private Methods		

		private void CreateSectionTitleLabel()
		{
			this.lblSectionTitle = new Label();
			this.lblSectionTitle.Text = GetSectionTitleText();
			// The label copies this control's width, height and CSS class; the table itself gets
			// no size.
			this.lblSectionTitle.Width = this.Width;
			this.lblSectionTitle.Height = this.Height;
			this.lblSectionTitle.CssClass = this.CssClass;

			TableCell tc = new TableCell();
			tc.Controls.Add(this.lblSectionTitle);

			this.row.Cells.Add(tc);
		}

		private void CreateSectionExplanationImage()
		{
			string explanation = GetSectionExplanation();
			if (explanation != null && explanation.Length > 0)
			{				
				SetupExplanation(explanation);
			}
		}

		private void InitializeTable()
		{
			this.table = new Table();
			this.row = new TableRow();
			this.table.Rows.Add(row);
			this.table.CellPadding = 0;
			this.table.CellSpacing = 0;
			this.Controls.Add (table);
		}

		private string GetSectionTitleText()
		{
			string text = String.Empty;

			if (ViewerContext.IsShowingSummaryPage)
			{
				text = this.ViewerModel.SummaryPageTitle;
			}
			else
			{
				text = this.ViewerModel.ViewerContext.Iterator.CurrentSection.Caption;
			}

			// Both the summary title and section captions go through the parser.
			text = eDocument.Viewer.Parsers.ParseHandler.Parse(text, this.ViewerModel);

			return text;
		}

		private string GetSectionExplanation()
		{
			string explanation = string.Empty;

			if (!ViewerContext.IsShowingSummaryPage)
			{
				explanation = this.ViewerModel.ViewerContext.Iterator.CurrentSection.Explanation;
				if (explanation == null)
				{
					explanation = string.Empty;
				}
				else
				{
					// Double quotes become &quot; before the text is placed into the anchor's
					// JavaScript href.
					explanation = explanation.Replace("\"", "&quot;");
				}
			}

			return explanation;
		}

		private void SetupExplanation(string explanation)
		{
			lnkExplanationLink = new HtmlAnchor();
			lnkExplanationLink.HRef = GetJavaScriptSectionExplanationHref(explanation);

			imgExplanationImage = new HtmlImage();
			imgExplanationImage.Border = 0;
            imgExplanationImage.Src = this.ViewerModel.ExplanationImageUrlDeselected;			

			imgExplanationImage.Attributes.Add("onclick", "ChangeHelpIcon(this.id)");
			imgExplanationImage.Attributes.Add("name", "helpIcon");
			// A new Guid is made on each rebuild, so every icon has a distinct id for
			// ChangeHelpIcon to receive through this.id.
			imgExplanationImage.Attributes.Add("id", System.Guid.NewGuid().ToString());		

			imgExplanationImage.Align = "middle";
			lnkExplanationLink.Controls.Add(imgExplanationImage);

			AddExplanationLink();
		}
		
		private void AddExplanationLink()
		{
			if (lnkExplanationLink != null)
			{
				TableCell tc = new TableCell();
				tc.Controls.Add(lnkExplanationLink);
				row.Cells.Add(tc);
			}
		}

		private string GetJavaScriptSectionExplanationHref(string explanation)
		{
			string href = "";

			// When the model turns off field-help JavaScript, the icon is still added, but its
			// href is empty.
			if (!this.ViewerModel.ShouldCreateFieldHelpJavaScript())
			{
				return "";
			}
		
			href += JavaScriptRepository.GetFieldExplanationFunctionCall(explanation);

			return href;
		}

		#endregion
	}
}
