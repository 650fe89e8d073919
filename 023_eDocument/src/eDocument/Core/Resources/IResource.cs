/*
 * A binary resource tagged with a culture string.
 */
namespace eDocument.Core.Resources
{
	public interface IResource
	{
		byte[] Binary { get; set; }
		string Culture { get; set; }
	}
}
