/*
 * Reports whether an object lies in the path selected in the model.
 */
using eDocument.DOM;


namespace eDocument.DOM
{
	public interface IPathContained
	{
		bool IsInSelectedPath(Core.Model.ICoreModel model);
	}
}
