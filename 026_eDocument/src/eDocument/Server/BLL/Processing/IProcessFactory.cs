using System;

namespace eDocument.Server.BLL.Processing
{
	/// <summary>
	/// Builds a running process for a process id within a given context.
	/// </summary>
	public interface IProcessFactory
    {
        /// <summary>
        /// Handles the IRunningProcess.
        /// </summary>
        /// <param name="processId"></param>
        /// <remarks>
        /// Simple implementation of the Abstract Factory pattern/
        /// </remarks>
        IRunningProcess GetProcess(Guid processId, ProcessContext context, out string errorMessage);
    }
}
