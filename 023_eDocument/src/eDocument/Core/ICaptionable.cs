/*
 * Anything with a settable caption, such as validators, conditionables and section containers.
 */
namespace eDocument.Core
{
	public interface ICaptionable
	{
		string Caption { get; set; }
	}
}
