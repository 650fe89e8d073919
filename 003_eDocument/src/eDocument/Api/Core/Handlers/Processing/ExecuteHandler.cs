/*
 * Runs a form's prefill executables through ExecutionRunner, using a context built by
 * ExecutionContextFactory, and turns a failed run into an exception. Only the first failed
 * executable's exception is rethrown. A NullReferenceException is logged with the run's state
 * before it is rethrown.
 */
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using eDocument.DOM;

namespace eDocument.Api.Core.Handlers.Processing
{
    public class ExecuteHandler : IApiService
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(ExecuteHandler).FullName);

        private readonly ExecutionContextFactory _contextFactory;
        
        public ExecuteHandler(ExecutionContextFactory contextFactory)
        {
            _contextFactory = contextFactory;
        }

        /// <summary>
        /// Run prefills
        /// </summary>
        public async Task ExecutePrefills(priroRo form, ICoreModel model, string customerUsername, ApiUser apiUser, HttpRequest httpRequest = null)
        {
            // Checked before the context is built, because CreateContext reads
            // model.eDocumentTemplateID.
            if (model == null)
                throw new ArgumentNullException(nameof(model));

            eDocument.Core.PrefillExecution.ExecutionRunner.RunResult runResult = null;
            eDocument.Core.PrefillExecution.FailedExecutable firstFailed = null;
            try
            {
                var ec = _contextFactory.CreateContext(apiUser, customerUsername, model.eDocumentTemplateID, httpRequest);

                runResult = await eDocument.Core.PrefillExecution.ExecutionRunner.Run(form, model, ec).ConfigureAwait(false);

                // A failed run with no failed executables, or whose first failure carries no
                // exception, returns normally without raising anything.
                if (runResult != null && !runResult.IsSuccess)
                {
                    if (runResult.FailedExecutables != null)
                    {
                        firstFailed = runResult.FailedExecutables.FirstOrDefault();
                        if (firstFailed?.Exception != null)
                        {
                            throw firstFailed.Exception;
                        }
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException is caught, including one rethrown from a failed
                // executable, and failedCount logs -1 when the run or its list is null. Other
                // exceptions pass up unlogged.
                Log.Error($"ExecutePrefills failed. " +
                          $"runResult null? {runResult == null}, " +
                          $"success? {runResult?.IsSuccess}, " +
                          $"failedCount: {runResult?.FailedExecutables?.Count ?? -1}, " +
                          $"firstFailed: {firstFailed?.Executable?.GetType().FullName ?? "<null>"}", ex);
                throw;
            }
        }
    }
}
