/*
 * Summary-page row for a panel field, using the same message rule as DataGridContentItem.
 */
namespace eDocument.Viewer.Controls.Summary
{
	internal sealed class PanelContentItem : ContentItem
	{
        #region Properties...

		public bool FailedToValidate { get; set; }

		public bool HasRows { get; set; }

		public override string  Message
		{
			get
			{
                // On failed validation or no rows, the base message is used, falling back to the
                // model's without-value text. Otherwise the value cell shows a non-breaking space.
                if (FailedToValidate) return base.Message;
                else if (!HasRows) return base.Message;
				else return "";
			}
			set
			{
				base.Message = value;
			}
		}

		#endregion
        
		#region Constructor...

		internal PanelContentItem
		(
			eDocument.Viewer.Model.ViewerModel viewerModel, 
			SummaryPage parentSummaryPage
		) : base(viewerModel, parentSummaryPage)
		{
        }
        
		#endregion
	}
}
