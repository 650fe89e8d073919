/*
 * A response that also carries an array of resources.
 */
namespace eDocument.Server.Model.Responses
{
	public interface IResourceContainerResponse : IResponse
	{
		Resource[] Resources
		{
			get;
		}
	}
}
