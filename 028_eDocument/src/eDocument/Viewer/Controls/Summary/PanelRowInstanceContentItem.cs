/*
 * Summary row for one panel row instance that never counts as an error and never shows a value.
 */
namespace eDocument.Viewer.Controls.Summary
{
	internal class PanelRowInstanceContentItem : ContentItem
	{
        #region Properties...
        
		/// <summary>
		/// Get /Set IsValid
		/// </summary>
		public override bool IsValid
		{
			get
			{
				// Always true, so Page never marks itself invalid or applies error styles for this
				// item, and leaves it out when showing errors only.
				return true;
			}
			set
			{
				base.IsValid = value;
			}
		}

		public override string  Message
		{
			get
			{
				return "";
			}
			set
			{
				base.Message = value;
			}
		}

		#endregion
        
		#region Constructor...
        
		public PanelRowInstanceContentItem
		(
			eDocument.Viewer.Model.ViewerModel viewerModel, 
			SummaryPage parentSummaryPage
		) : base(viewerModel, parentSummaryPage)
		{
        }
        
		#endregion
	}
}
