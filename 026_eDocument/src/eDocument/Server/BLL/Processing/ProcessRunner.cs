/*
 * Executes a prepared process: it loads its response items, then runs its actions in order and
 * records the outcome on a ProcessExecutionResult. A load failure returns before any action runs.
 * Actions stop at the first result that is not Success, and also after a SendToVapourAction. An
 * exception thrown during loading or by an action is caught and recorded as Failed. Around each
 * action the context's ProcessModes may be changed for that action only, then restored. Each
 * successful action id is appended with a "|" separator to ExecutedActions, which resume checks
 * read.
 */
using System.Runtime.Remoting.Messaging;
using eDocument.Api.Common;
using eDocument.Core.Actions;
using eDocument.Model;
using eDocument.Server.BLL.Processing.ResponseItems;
using eDocument.Server.BLL.Processing.Actions;
using System;
using System.Threading.Tasks;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.Common;

namespace eDocument.Server.BLL.Processing
{
  internal sealed class ProcessRunner : IProcessRunner, IApiService
  {
    private readonly IResponseItemLoader _responseItemLoader;
    private readonly IActionRunner _actionRunner;

    public ProcessRunner(IResponseItemLoader responseItemLoader, IActionRunner actionRunner)
    {
      _responseItemLoader = responseItemLoader;
      _actionRunner = actionRunner;
    }

    /// <summary>
    /// Ends each action id in ExecutedActions so that ids in the string can be matched one at a
    /// time.
    /// </summary>
    private const string ActionIdSeparator = "|";

    /// <summary>
    /// Starts execution of the specified <paramref name="runningProcess"/>.
    /// </summary>
    /// <param name="runningProcess">The <see cref="IRunningProcess">process</see> to execute.</param>
    public async Task<ProcessExecutionResult> Run(IRunningProcess runningProcess)
    {
      ProcessExecutionResult result = new ProcessExecutionResult(runningProcess.Context);
      try
      {
        // Starts as Success, so a process with no actions succeeds once loading works.
        result.Result = ProcessExecutionResult.ResultState.Success;

        string errorMessage;
        // When loading fails, the loader's message and failed item are copied and no action runs.
        if (!_responseItemLoader.Load(runningProcess, out errorMessage))
        {
          result.Result = ProcessExecutionResult.ResultState.Failed;
          result.ErrorMessage = errorMessage;
          result.FailedItem = _responseItemLoader.FailedItem;
          return result;
        }

        await ExecuteActions(runningProcess, result).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        result.Result = ProcessExecutionResult.ResultState.Failed;
        result.Exception = ex;
      }
      return result;
    }

    private async Task ExecuteActions(IRunningProcess runningProcess, ProcessExecutionResult result)
    {
      // The mode from before the loop is restored after every action, so a switch to Normal
      // affects only the action it was made for.
      var preservedProcessMode = runningProcess.Context.ProcessModes;
      foreach (var action in runningProcess.Actions)
      {
        UpdateProcessMode(runningProcess, action);

        await RunActionHelper(runningProcess, action, result).ConfigureAwait(false);
        runningProcess.Context.ProcessModes = preservedProcessMode;

        if (result.Result != ProcessExecutionResult.ResultState.Success)
          break;

        // After a SendToVapourAction succeeds, no later action in the process runs.
        if (action.Action is SendToVapourAction)
          break;
      }
    }

    /// <summary>
    /// Used when resuming a failed run. An action listed in ResumeInformation.ExecutedActions keeps
    /// the RunFailed mode; any other action, or every action when there is no resume data, runs in
    /// Normal mode. Example: ExecutedActions "A|B|" with action C switches to Normal for C.
    /// </summary>
    private void UpdateProcessMode(IRunningProcess runningProcess, IActionDecorator action)
    {
      //if run_failed, return to normal running
      if (runningProcess.Context.ProcessModes == ProcessModes.RunFailed)
      {
        //if there was no ResumeInformation, then we're running all, since we failed
        //if there was ResumeInformation, we need to resume from that ResumeInformation
        if (runningProcess.Context.ResumeInformation == null
          || !runningProcess.Context.ResumeInformation.ExecutedActions.Contains(action.ActionID + ActionIdSeparator))
        {
          runningProcess.Context.ProcessModes = ProcessModes.Normal;
        }
      }
    }

    private async Task RunActionHelper(IRunningProcess runningProcess, IActionDecorator action, ProcessExecutionResult result)
    {
      // Set before running so that a throwing action leaves FailedAction pointing at it when Run's
      // catch records the exception.
      result.FailedAction = action;
      runningProcess.Context.CurrentAction = action.Action;
      eDocument.Core.Actions.Result actionExecutionResult;
      try
      {
        runningProcess.Context.ProcessId = runningProcess.ProcessId;
        actionExecutionResult = await _actionRunner.Run(action, runningProcess.Context).ConfigureAwait(false);
      }
      finally
      {
        // CurrentAction is cleared even if the action throws, so the context never keeps a
        // finished action.
        runningProcess.Context.CurrentAction = null;
      }

      if (actionExecutionResult != null)
      {
        if (actionExecutionResult.IsSuccess)
        {
          result.LastSuccessfulAction = action;
          result.ExecutedActions += action.ActionID + ActionIdSeparator;
          result.FailedAction = null;
          result.Result = ProcessExecutionResult.ResultState.Success;
          result.Log.Append(string.Format("Action.Name={0}, Action.Type={1}, Log={2} \n\n", action.Name, action.Action.GetType().FullName,
                                           actionExecutionResult.Message));
        }
        else if (actionExecutionResult.IsPending)
        {
          // Pending is not Success, so ExecuteActions stops and the remaining actions do not run.
          result.Result = ProcessExecutionResult.ResultState.Pending;
          result.ErrorMessage = actionExecutionResult.Message;
          result.Log.Append("PENDING Action.Name=" + action.Name + ", Action.Type=" + action.Action.GetType().FullName + ", Log=" + actionExecutionResult.Message +
                            " \n\n");
        }
        else
        {
          result.Result = ProcessExecutionResult.ResultState.Failed;
          result.ErrorMessage = actionExecutionResult.Message;
        }
      }
      else
      {
        // A null result from the action runner counts as a failure.
        result.Result = ProcessExecutionResult.ResultState.Failed;
        result.ErrorMessage = "The action returned null";
      }
    }
  }
}
