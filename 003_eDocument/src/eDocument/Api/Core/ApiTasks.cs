using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using eDocument.Api.Core.Handlers;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing;

namespace eDocument.Api.Core
{
    /// <summary>
    /// The results of the API's calls by task id ("SaveInstance-&lt;ref&gt;", "SubmitInstance-&lt;ref&gt;"
    /// or the id of a registered processing task), so that they can be picked up after the call.
    /// </summary>
    public class ApiTasks
    {
        private readonly ConcurrentDictionary<string, Result> _results = new ConcurrentDictionary<string, Result>();
        private readonly ConcurrentDictionary<string, Task<ProcessExecutionResult[]>> _tasks = new ConcurrentDictionary<string, Task<ProcessExecutionResult[]>>();

        /// <summary>
        /// Stores the result under the id, replacing what was stored there.
        /// </summary>
        public void Done(string taskId, Result result)
        {
            _results[taskId] = result;
        }

        /// <summary>
        /// Keeps a running processing task with the result it belongs to, under a new id.
        /// </summary>
        public string RegisterTask(Task<ProcessExecutionResult[]> task, Result result)
        {
            string taskId = Guid.NewGuid().ToString();
            _tasks[taskId] = task;
            _results[taskId] = result;
            return taskId;
        }
    }
}
