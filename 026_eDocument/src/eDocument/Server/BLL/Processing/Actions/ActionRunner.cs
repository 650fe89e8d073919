/*
 * Decides whether a decorated action runs for the current context, based on dry-run and
 * process-mode rules. After a successful run, it saves the context's flow object under the
 * instance id.
 */
namespace eDocument.Server.BLL.Processing.Actions
{
    using eDocument.Api.Common;
    using eDocument.Core.Actions;
    using eDocument.Server.BLL.AbstractionLayer;
    using eDocument.Server.BLL.Flow;
    using System.Threading.Tasks;
    using Result = eDocument.Core.Actions.Result;

    /// <summary>Runs action</summary>
    internal class ActionRunner : IActionRunner, IApiService
    {
        private readonly IInstanceRepository _instanceRepository;
        private readonly FlowObjectRepository _flowObjectRepository;

        public ActionRunner(IInstanceRepository instanceRepository, FlowObjectRepository flowObjectRepository)
        {
            _instanceRepository = instanceRepository;
            _flowObjectRepository = flowObjectRepository;
        }

        public IInstanceRepository InstanceRepository
        {
            get { return _instanceRepository; }
        }

        public async Task<Result> Run(IActionDecorator action, IActionContext context)
        {
            // Send actions are skipped in a dry run; all other actions run whether or not it is a
            // dry run.
            if (!context.DryRun || (context.DryRun && !action.ActionAttribute.IsSendAction))
            {
                // Every process-mode bit requested by the context must be allowed by the action.
                // Example: an action allowing 3 (bits 1 and 2) runs for context 1, since 3&1=1;
                // for context 5, 3&5=1, which is not 5, so it is skipped.
                if ((action.ActionAttribute.RunForProcessMode & context.ProcessModes) == context.ProcessModes)
                {
                    var result = await action.Execute(context).ConfigureAwait(false);
                    // Flow object changes are persisted only after success; a failed or null
                    // result is returned without saving.
                    if (result != null && result.IsSuccess)
                    {
                        if (context.FlowObject != null)
                            _flowObjectRepository.Update(context.Instance.Id, context.FlowObject);
                    }

                    return result;
                }
            }

            // A skipped action still reports success, so the mode filter never shows up as a
            // failure.
            return Result.Success(string.Format("Did not execute action {0} because of the processMode.", action.Name));
        }
    }
}
