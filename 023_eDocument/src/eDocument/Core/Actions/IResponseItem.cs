/*
 * Response items load from an action context and, in the generic form, also return typed data.
 */
namespace eDocument.Core.Actions
{
	public interface IResponseItem
	{
		Result Load(IActionContext context);
	}

	public interface IResponseItem<T> : IResponseItem
	{
		T GetData(IActionContext context);
	}
}
