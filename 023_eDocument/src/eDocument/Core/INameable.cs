/*
 * Anything with a settable name; fluent overloads that take a name require it.
 */
namespace eDocument.Core
{
	public interface INameable
	{
		string Name
		{
			get;
			set;
		}

	}
}
