/*
 * Looks up the action property items of a consumer, with a resolver for dependencies.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface IActionPropertyItemRepository
	{
		ActionPropertyItem[] GetItems(Guid consumerId, IResolver resolver);
	}
}
