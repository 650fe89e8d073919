/*
 * A destination system identified by Guid, with a read-only name.
 */
using System;

namespace eDocument.Core.Actions
{
	public interface IDestinationSystem
	{
		Guid Id { get; }
		string Name { get; }
	}
}
