/*
 * Loads response items for a running process, returning a bool and an error message.
 */
using eDocument.Core.Actions;

namespace eDocument.Server.BLL.Processing.ResponseItems
{
	internal interface IResponseItemLoader
	{
		bool Load(IRunningProcess runningProcess, out string errorMessage);

		IResponseItem FailedItem
		{
			get; }
	}
}
