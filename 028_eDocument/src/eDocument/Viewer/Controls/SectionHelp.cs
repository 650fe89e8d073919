/*
 * Shows the help text for the current section, or for the summary page, as one label inside a
 * styled panel. The Text getter fills the text lazily through SetCurrentSectionHelpText and caches
 * it in a field. UpdateChildControls clears that cache before rebuilding, so the current section
 * is read again. On the summary page the model's SummaryPageHelp and the document's
 * SummaryPageHelpText are joined.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Viewer.Events;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context;

namespace eDocument.Viewer.Controls
{
	[
	Designer("eDocument.Viewer.Controls.Designers.SectionHelpDesign, eDocument.Viewer"),
	]
	public sealed class SectionHelp : ViewerPanel, INamingContainer
	{
		private static readonly global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(SectionHelp).FullName);
		
		// member variables
		#region Member variables
			string text;
		#endregion

		#region Properties

		/// <summary>
		/// Gets the text that is shown for the current section.
		/// </summary>
		internal string Text
		{
			// The text is built on first read and cached until the child controls are updated.
			get 
			{ 
				if (text == null)
				{
					SetCurrentSectionHelpText();
				}
				return text; 
			}  
		}
		#endregion

        #region Constructors

		public SectionHelp(eDocument.Viewer.Model.ViewerModel viewerModel) : base(viewerModel)
		{
		}

		public SectionHelp()
		{
		}

        #endregion

        internal bool ContainsText()
		{
			// Text that is only whitespace counts as empty, so no label is added for it.
			return (this.Text != null && this.Text.Trim().Length != 0);
		}




		internal void UpdateChildControls()
		{
			// Must come before the rebuild; otherwise the cached text of the previous section
			// would be shown.
			text = null;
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

					// Add styles
					if (this.OverflowMode != Util.OverflowMode.Undefined)
						this.Style.Add("OVERFLOW", this.OverflowMode.ToString());

					if (this.Height != Unit.Empty && this.Height.Value != 0)
						this.Style.Add("HEIGHT", this.Height.Value.ToString() + "px");

					if (this.Width != Unit.Empty && this.Width.Value != 0)
						this.Style.Add("WIDTH", this.Width.Value.ToString() + "px");

					if (this.ContainsText())
					{
						Label label = new Label();
						label.Text = this.Text;

						// Render new lines in the help text as HTML line breaks.
						if (label.Text != null)
						{
							// For example, "a\nb" becomes "a<br/>b". The label renders its text as
							// markup.
							label.Text = label.Text.Replace("\n", "<br/>");
						}
                        this.Controls.Add(label);
					}
				}
			}
			catch
			{
				RegisterException();
				throw;
			}
		}

		#endregion


		private void SetCurrentSectionHelpText()
		{
			if (ViewerContext.IsShowingSummaryPage)
			{
				text = ViewerModel.SummaryPageHelp;

				if (this.ViewerModel.ViewerContext.Iterator.Document != null && 
					this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageHelpText != null &&
					this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageHelpText.Length != 0)
				{
					// The separator is added only when both parts are present. "A" and "B" give
					// "A<br /><br />B", while null model help gives just "B".
					if (text != null && text.Length != 0)
					{
						text = text + "<br /><br />";
					}
					text = text + this.ViewerModel.ViewerContext.Iterator.Document.SummaryPageHelpText;
				}
			}
			else if (this.ViewerModel.ViewerContext.Iterator != null)
			{
				// If the iterator is null, text stays null and the Text getter tries again on
				// every read.
				text = this.ViewerModel.ViewerContext.Iterator.CurrentSection.HelpText;
			}
		}
	}
}
