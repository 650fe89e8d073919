/*
 * Builds an ActionDecorator from an Action row and reports failure through errorMessage.
 */
using eDocument.Model;

namespace eDocument.Server.BLL.Processing.Actions
{
    internal interface IActionFactory
	{
		ActionDecorator GetActionDecorator(eDocument.Model.Action actionRow, out string errorMessage, string culture = null, ProcessContext context = null, bool skipResponseItemLoading = false);
	}
}
