/*
 * Summary footer row that reuses RowInstanceContentItem unchanged: always valid, empty message,
 * row-instance style.
 */
namespace eDocument.Viewer.Controls.Summary
{
	internal class FooterRowContentItem : RowInstanceContentItem
	{
		#region Methods...
        
		public FooterRowContentItem
		(
			eDocument.Viewer.Model.ViewerModel viewerModel, 
			SummaryPage parentSummaryPage
		) : base(viewerModel, parentSummaryPage)
		{
        }
        
		#endregion
	}
}
