/*
 * Pairs an object's read-only id with a settable resource key.
 */
namespace eDocument.Core.Resources
{
	public interface IResourceLookup
	{
		string ResourceKey { get; set; }
		string Id { get; }
	}
}
