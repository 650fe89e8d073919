
/*
 * Builds a ProcessContext from a ProcessRequest, with any error returned through errorMessage.
 */
namespace eDocument.Server.BLL.Processing
{
	public interface IProcessContextFactory
	{
		ProcessContext Create(ProcessRequest request, out string errorMessage);
	}
}
