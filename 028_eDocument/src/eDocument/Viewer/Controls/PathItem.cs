/*
 * Map entry whose clicks report only the path index, as MapItem does.
 */
using eDocument.Viewer.Events;

namespace eDocument.Viewer.Controls
{
	internal class PathItem: MapItem
	{
		public PathItem(Model.ViewerModel viewerModel):base(viewerModel)
		{
		}
	}
}
