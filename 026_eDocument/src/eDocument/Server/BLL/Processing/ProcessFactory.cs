using System;
using System.Collections.Generic;
using System.Linq;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Processing.Actions;
using Common.Logging;
using eDocument.Api.Common;
using Process=eDocument.Model.Process;
using eDocument.Model;
using Action = eDocument.Model.Action;

namespace eDocument.Server.BLL.Processing
{
  /// <summary>
  /// Creates running processes based on process id.
  /// </summary>
  internal sealed class ProcessFactory : IProcessFactory, IApiService
  {
    private readonly IProcessRepository _processRepository;
    private readonly IActionRepository actionRepository;
    private readonly IActionFactory actionFactory;
    private readonly IDbFactory _dbFactory;
    private readonly IConfigurationSettings _configurationSettings;

    /// <summary>
    /// Constructor.
    /// </summary>
    public ProcessFactory(IProcessRepository processRepository, IActionRepository actionRepository, IActionFactory actionFactory, IDbFactory dbFactory, IConfigurationSettings configurationSettings)
    {
      _processRepository = processRepository;

      this.actionRepository = actionRepository;
      this.actionFactory = actionFactory;
      _dbFactory = dbFactory;
      _configurationSettings = configurationSettings;
    }

    /// <summary>
    /// Gets the process specified by <see cref="processId">process id</see>.
    /// </summary>
    /// <param name="processId">The unique <see cref="Guid">id</see> of the process to retrieve.</param>
    /// <param name="context">process context</param>
    /// <param name="errorMessage">Contains a more detailed description of the error that has occurred, if the return value is null.</param>
    /// <returns>The process specified, or null if no such process was found, or the process could not be initialized.</returns>
    public IRunningProcess GetProcess(Guid processId, ProcessContext context, out string errorMessage)
    {
      eDocument.Model.Process process = _processRepository.GetByProcessId(processId);

      if (process == null)
      {
        errorMessage = string.Format("Process not found: '{0}'", processId);
        return null;
      }

      RunningProcess runningProcess = new RunningProcess(context, process);
      IEnumerable<eDocument.Model.Action> actions = actionRepository.GetActionsByProcessId(process.Id);

      var hasSendToVapourAction = false;
      var hasDynamicProcessAction = false;
      if (actions != null)
      {
        foreach (eDocument.Model.Action actionRow in actions)
        {
          ActionDecorator action = actionFactory.GetActionDecorator(actionRow, out errorMessage, context?.CoreModel?.EffectiveUICulture, context, false);
          // errorMessage is left as set by the action factory.
          if (action == null)
            return null;
          AddActionToProcess(context, action, runningProcess);

          if (action.Action is SendToVapourAction)
            hasSendToVapourAction = true;
          else if (action.Action is DynamicProcessAction)
            hasDynamicProcessAction = true;
        }
      }

      // If the form must be added to the vault, then a SendToVapourAction is inserted at the start of the process
      if (context?.Subscription != null)
      {
        var formIsToBeAddedToVault = context.Subscription.FormBoxId.HasValue;

        var partner = context.InvokerConsumer;
        // InvokerConsumer is dereferenced without a check, so a subscription context must carry a
        // consumer.
        var moduleInfos = partner.AdditionalModules;
        // Contains is a substring test, so any module string containing this text enables the
        // vault.
        var hasVaultMerge = !string.IsNullOrWhiteSpace(moduleInfos) && moduleInfos.Contains("priroro-vault");

        var vaultIsManaged = !string.IsNullOrWhiteSpace(_configurationSettings.VaultUrl);
        hasVaultMerge = hasVaultMerge && vaultIsManaged;

        if (!hasDynamicProcessAction && formIsToBeAddedToVault && hasVaultMerge)
        {
          if (!hasSendToVapourAction)
          {
            eDocument.Model.Action sendToVapourAction = actionRepository.GetByActionId(DynamicProcessCreator.VapourAction.Id);
            ActionDecorator action = actionFactory.GetActionDecorator(sendToVapourAction, out errorMessage, context?.CoreModel?.EffectiveUICulture, context, false);
            // The vault action is inserted first so the form reaches the vault before the other
            // actions run.
            AddActionToProcess(context, action, runningProcess, true);
          }
        }
      }

      errorMessage = null;
      return runningProcess;
    }

    private void AddActionToProcess(ProcessContext context, ActionDecorator action, RunningProcess runningProcess, bool insertAtStart = false)
    {
      var actionId = action.ActionID;
      var importableResponseItemTypeId = Guid.Empty;

      using (var db = _dbFactory.CreateDbContext())
      {
        var responseItemTypesOnAction = db.ResponseItemTypeOnActions.AsNoTracking().Where(x => x.ActionId == actionId);

        // Only the first importable response item type found is used.
        foreach (eDocument.Model.ResponseItemTypeOnAction responseItemTypeOnAction in responseItemTypesOnAction)
        {
          if (responseItemTypeOnAction.Importable)
          {
            importableResponseItemTypeId = responseItemTypeOnAction.Id;
            break;
          }
        }
      }

      // The importable response item type is moved to the end of the list
      if (importableResponseItemTypeId != Guid.Empty)
      {
        int index = action.ResponseItemTypes.FindIndex(x => x.Id == importableResponseItemTypeId);
        if (index > -1)
        {
          eDocument.Model.ResponseItemType responseItemType = action.ResponseItemTypes[index];
          action.ResponseItemTypes.RemoveAt(index);
          action.ResponseItemTypes.Add(responseItemType);
        }
      }

      if (insertAtStart)
        runningProcess.Insert(action);
      else
        runningProcess.AddAction(action);

      if (context != null)
      {
        // The action is registered with the context in the order it was added, including the
        // inserted vault action.
        context.RegisterAction(action);
      }
    }
  }
}
