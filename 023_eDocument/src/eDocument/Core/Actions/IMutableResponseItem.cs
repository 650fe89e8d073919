/*
 * A typed response item whose data can be replaced within an action context.
 */
namespace eDocument.Core.Actions
{
	public interface IMutableResponseItem<T> : IResponseItem<T>, IResponseItem where T : class
	{
		void UpdateData(T data, IActionContext context);
	}
}
