/*
 * Resolves a service by reference type T; action and prefill contexts expose it.
 */
namespace eDocument.Core.Actions
{
	public interface IResolver
	{
		T Resolve<T>() where T : class;
	}
}
