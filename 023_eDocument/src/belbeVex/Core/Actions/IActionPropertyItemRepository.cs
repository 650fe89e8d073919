using System;

namespace belbeVex.Core.Actions
{
	/// <summary>
	/// Looks up action property items for one consumer.
	/// </summary>
	public interface IActionPropertyItemRepository
	{
		ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver);
	}
}
