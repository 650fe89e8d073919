/*
 * Map entry for a section inside a path; its click reports both PathIndex and SectionIndex, and is
 * ignored while the model is in error.
 */
using System;
using Common.Logging;
using eDocument.Viewer.Events;

namespace eDocument.Viewer.Controls
{
	internal class PageItem: MapItem
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(PageItem).FullName);

		private int sectionIndex;
		internal int SectionIndex
		{
			get {return sectionIndex;}
			set {sectionIndex = value;}
		}
		public PageItem(Model.ViewerModel viewerModel):base(viewerModel)
		{
		}
		protected override void Link_Click(object sender, EventArgs e)
		{
			try
			{
				if (!ViewerModel.IsError)
				{
					ViewerMoveEventArgs ve = new ViewerMoveEventArgs();
					ve.SectionLocation.PathIndex = PathIndex;
					ve.SectionLocation.SectionIndex = sectionIndex;
					OnMapItemClick(ve);
				}
		}
			catch
			{
				// Registers the failure on the model, when there is one, before rethrowing.
				if ( ViewerModel != null ) ViewerModel.RegisterException();
				throw;
			}
		}
	}
}
