using System.Threading.Tasks;

namespace eDocument.Server.BLL.Processing
{
    /// <summary>
    /// Runs a prepared process.
    /// 
    /// Note that this interface does NOT contain a Resolve() method;
    /// Resolving the process is the responsibility of another interface,
    /// see <see cref="ProcessResolver"/>
    /// </summary>
    public interface IProcessRunner
    {
        /// <summary>
        /// Expects a process already resolved and built; this returns a single result.
        /// </summary>
        Task<ProcessExecutionResult> Run(IRunningProcess runningProcess);
    }
}
