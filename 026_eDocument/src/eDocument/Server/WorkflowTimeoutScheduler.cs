/*
 * Once an hour, reads every flow rule of the timeout type and looks for flow objects that have sat
 * in the rule's from-status for at least its TimeoutDays. For each such object, it loads the core
 * model and runs the rule through FlowHandler.ExecuteFlow. Each rule and each object is handled
 * inside its own try/catch, so one failure is logged and the run goes on with the rest. Every rule
 * opens a fresh database context, separate from the one used to read the rules.
 */
using eDocument.Api.Common;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Flow;
using Quartz;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using FlowObject = eDocument.Model.FlowObject;

namespace eDocument.Server
{
    public class WorkflowTimeoutScheduler : IApiService
    {
        private static readonly global::Common.Logging.ILog Log = global::Common.Logging.LogManager.GetLogger(typeof(WorkflowTimeoutScheduler));

        public void ScheduleJob(IScheduler scheduler)
        {
            if (scheduler == null)
                throw new ArgumentNullException(nameof(scheduler));

            IJobDetail job = JobBuilder.Create<WorkflowTimeoutCheckerJob>()
                .WithIdentity("workflow-timeout", "workflow")
                .Build();

            ITrigger trigger = TriggerBuilder.Create()
                .WithIdentity("workflow-timeout-trigger", "workflow")
                .WithCronSchedule("0 0 * * * ?")
                .Build();

            scheduler.ScheduleJob(job, trigger);
            Log.Info("Trigger started.");
        }

        /*
         * The WorkflowTimeoutSchedulerOriginal works like this: 
         * 1. Picks a FlowRule defining a timeout period and action to take after timeout
         * 2. Checks if any of those rules match any CoreModels that is currently at the timeoutstatus
         * 3. Executes the rule 
         * */
        public class WorkflowTimeoutCheckerJob : IJob
        {
            private readonly FlowHandler _flowHandler;
            private readonly IDbFactory _dbFactory;
            private readonly ICoreModelRepository _coreModelRepository;

            public WorkflowTimeoutCheckerJob(FlowHandler flowHandler, IDbFactory dbFactory, ICoreModelRepository coreModelRepository)
            {
                _flowHandler = flowHandler;
                _dbFactory = dbFactory;
                _coreModelRepository = coreModelRepository;
            }

            /// <summary>
            /// All work is done synchronously, and the method returns an already completed task;
            /// the Quartz context is not used.
            /// </summary>
            public Task Execute(IJobExecutionContext context)
            {
                Log.Debug("Execute() start");
                
                using (var context1 = _dbFactory.CreateDbContext())
                {
                    // Rules are matched against the upper-cased enum name, so RuleType must hold
                    // "TIMEOUT". They are read without change tracking because nothing here writes
                    // them back.
                    List<FlowRule> list = context1.FlowRules.AsNoTracking()
                        .Where(x => x.RuleType == FlowType.Timeout.ToString().ToUpper()).ToList();

                    if (list.Count == 0)
                    {
                        Log.Debug("No FlowRules with RuleType == TIMEOUT");
                        return Task.CompletedTask;
                    }

                    foreach (FlowRule flowRule in list)
                    {
                        // This context stays open while each rule opens its own.
                        ProcessFlowRule(flowRule);
                    }
                }

                return Task.CompletedTask;
            }

            private void ProcessFlowRule(FlowRule flowRule)
            {
                try
                {
                    // The age test below needs a number, so a rule without TimeoutDays is skipped
                    // with a debug log.
                    if (!flowRule.TimeoutDays.HasValue)
                    {
                        Log.DebugFormat("Found FlowRule '{0}' with RuleType == TIMEOUT, but TimeoutDays was not set.", flowRule.Name);
                        return;
                    }

                    using (var context = _dbFactory.CreateDbContext())
                    {
                        // The query loads every object in the rule's from-status. The age filter
                        // runs in memory in ProcessFlowObject.
                        List<FlowObject> flowObjects = context.FlowObjects.AsNoTracking()
                            .Where(x => x.CurrentFlowStatusId == flowRule.FromStatusId)
                            .ToList();

                        if (!flowObjects.Any())
                        {
                            Log.Debug("Found no FlowObjects with given FromStatus");
                            return;
                        }

                        foreach (var flowObject in flowObjects)
                        {
                            ProcessFlowObject(flowRule, flowObject);
                        }
                    }
                }
                catch (Exception e)
                {
                    Log.Error(e);
                }
            }

            private void ProcessFlowObject(FlowRule flowRule, FlowObject flowObject)
            {
                try
                {
                    // The same injected handler is shared by every flow object and is not
                    // disposed here; whoever injected it owns its lifetime.
                    var flowHandler = _flowHandler;
                    {
                        //Check timeout requirements; FlowObject has not been updated for as long as defined in the FlowRule
                        if ((DateTime.Now - flowObject.UpdatedOn).TotalDays >= (double?)flowRule.TimeoutDays)
                        {
                            // Example: with TimeoutDays 3 and UpdatedOn 3 days 2 hours before the
                            // local DateTime.Now, 3.08 >= 3, so the rule runs. Nothing here
                            // records that it ran. Whether the object matches again on the next
                            // hourly run depends on ExecuteFlow changing its status or UpdatedOn.
                            Log.DebugFormat("Found FlowObject with instanceId {0} with timeout-condition. Invoking model.Rollback() and running flowRule {1}.",
                                flowObject.InstanceId, flowRule.Name);

                            // A null result means the model is gone. The rule is then skipped and
                            // only a debug line is logged.
                            CoreModel coreModel = _coreModelRepository.GetCoreModelAsObject(flowObject.InstanceId, ApplyTasks.CommittedOnly);

                            if (coreModel != null)
                                flowHandler.ExecuteFlow(flowObject.InstanceId, FlowType.Timeout, null, flowRule.Name, coreModel, false);
                            else
                                Log.Debug($"Found FlowObject with instanceId '{flowObject.InstanceId}' with timeout-condition, but model no longer exists, therefore not running timeout-rule '{flowRule.Name}'.");
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure on one object is logged, and the loop in ProcessFlowRule goes on
                    // to the next object.
                    Log.Error(e);
                }
            }
        }
    }
}
