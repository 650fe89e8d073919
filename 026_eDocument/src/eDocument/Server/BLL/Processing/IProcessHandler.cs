using System.Threading.Tasks;

namespace eDocument.Server.BLL.Processing
{
    /// <summary>
    /// Ensures that the interface only provides processing specific, public methods.
    /// </summary>
    internal interface IProcessHandler
    {
        /// <summary>
        /// Returns one execution result per process handled for the request.
        /// </summary>
        Task<ProcessExecutionResult[]> Process(ProcessRequest request);
    }
}
