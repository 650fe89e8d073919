/*
 * Summary row for one row instance: always valid, no value text, and restyled after rendering.
 */
namespace eDocument.Viewer.Controls.Summary
{
	internal class RowInstanceContentItem : ContentItem
	{
		#region Properties...

		/// <summary>
		/// Get /Set IsValid
		/// </summary>
		public override bool IsValid
		{
			get
			{
				// Always true, so Page never flags this row and omits it from an errors-only
				// listing.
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

		public RowInstanceContentItem
		(
			eDocument.Viewer.Model.ViewerModel viewerModel, 
			SummaryPage parentSummaryPage
		) : base(viewerModel, parentSummaryPage)
		{
        }
        
		#endregion
        
		#region Methods...

		protected override void CreateChildControls()
		{
			base.CreateChildControls ();

			// Page calls Refresh, and so this method, before applying its item, alternating and
			// error styles, so those styles override this one.
			this.ApplyStyle(ViewerModel.SummaryPageDataGridRowInstanceStyle);
		}
        
		#endregion
	}
}
