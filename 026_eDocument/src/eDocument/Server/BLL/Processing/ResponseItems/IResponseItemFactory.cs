/*
 * Creates a ResponseItemDecorator from a response item type row and returns an error message.
 */
using eDocument.Core.Actions;
using eDocument.Model;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
	internal interface IResponseItemFactory
	{
		ResponseItemDecorator GetResponseItem(global::eDocument.Model.ResponseItemType responseItemTypeRow, out string errorMessage);
	}
}
