/*
 * Exposes the objects a container holds as an untyped sequence.
 */
using System.Collections.Generic;

namespace eDocument.Core.Resources
{
	public interface IResourceContainer
	{
		IEnumerable<object> GetObjects();
	}
}
