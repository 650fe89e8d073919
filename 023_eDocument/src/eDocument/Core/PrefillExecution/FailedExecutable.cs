using System;
using eDocument.Controls;

namespace eDocument.Core.PrefillExecution
{
    /// <summary>
    /// A world-readable class containing the fields that throw/failed so a user of the ExecutionRunner
    /// can look at which execution threads did not successfully complete.
    /// </summary>
    public class FailedExecutable
    {
        public IExecutable Executable { get; set; }
        public Exception Exception { get; set; }
        public ExecutionResult Result { get; set; }
        /// <summary>
        /// An exception message wins over a result message; with neither, Message is null.
        /// </summary>
        public string Message
        {
            get
            {
                if (Exception != null)
                    return Exception.Message;
                else
                    return Result?.Message;
            }
        }
    }
}
