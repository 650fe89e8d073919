/*
 * Summary-page row for a data grid field. It renders like any ContentItem, but hides its message
 * once the grid has rows and passed validation.
 */
namespace eDocument.Viewer.Controls.Summary
{
	internal sealed class DataGridContentItem : ContentItem
	{
		#region Member Variables...

		private bool _failedToValidate;

		private bool _hasRows;

		#endregion
        
		#region Properties...

		public bool FailedToValidate
		{
			get { return _failedToValidate; }
			set { _failedToValidate = value; }
		}
        
		public bool HasRows
		{
			get { return _hasRows; }
			set { _hasRows = value; }
		}

		public override string  Message
		{
			get
			{
                // On failed validation or an empty grid, the base getter supplies the message, or
                // the model's without-value text if none was set. Otherwise "" makes the value
                // cell render as a non-breaking space.
                if (this._failedToValidate)
				{
					return base.Message;
				}
				else if (!this._hasRows)
				{
					return base.Message;
				}
				else
				{
					return "";
				}
			}
			set
			{
				base.Message = value;
			}
		}

		#endregion
        
		#region Constructor...

		internal DataGridContentItem
		(
			eDocument.Viewer.Model.ViewerModel viewerModel,
			SummaryPage parentSummaryPage
		):base(viewerModel, parentSummaryPage)
		{
		}
        
		#endregion
        
		#region Methods...
        
		protected override void CreateChildControls()
		{
			base.CreateChildControls ();
		}
        
		#endregion
	}
}
