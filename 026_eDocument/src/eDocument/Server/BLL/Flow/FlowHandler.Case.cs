using System;
using System.Linq;
using eDocument.Core.Model;
using eDocument.Model;
using Newtonsoft.Json;

namespace eDocument.Server.BLL.Flow
{
    /// <summary>
    /// The case an instance in a flow is worked as, and the tasks its flow rules leave: the rest of
    /// FlowHandler, written from its callers in ExecuteFlow.
    /// </summary>
    public sealed partial class FlowHandler
    {
        /// <summary>
        /// Opens the instance's case, if it has none, at the flow object's current status, titled by
        /// the subscription's case title (the template's name when it has none). Saved with the caller's context.
        /// </summary>
        private void EnsureCase(Guid instanceId, FlowProcess flowProcess, global::eDocument.Model.Template template, FlowRule flowRule,
            global::eDocument.Model.Subscription subscription, ICoreModel model, PriroroContext db)
        {
            if (db.Cases.Any(c => c.InstanceId == instanceId) || db.Cases.Local.Any(c => c.InstanceId == instanceId))
                return;

            var flowObject = db.FlowObjects.Local.SingleOrDefault(o => o.InstanceId == instanceId)
                             ?? db.FlowObjects.Single(o => o.InstanceId == instanceId);
            var title = string.IsNullOrWhiteSpace(subscription?.CaseTitle)
                ? template.Name
                : CreateCaseTitle(template, model, subscription.CaseTitle);

            db.Cases.Add(new Case
            {
                Id = Guid.NewGuid(),
                WorkflowId = flowProcess.Id,
                InstanceId = instanceId,
                FlowStatusId = flowObject.CurrentFlowStatusId,
                CreatedOn = _clock.Now,
                Title = title,
            });
        }

        /// <summary>
        /// Moves the instance's case to the rule's target status and records the change; null when
        /// the instance has no case.
        /// </summary>
        private Case UpdateCaseAndCreateCaseChange(Guid instanceId, Guid flowRuleId, Guid? adminUserId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var @case = db.Cases.SingleOrDefault(c => c.InstanceId == instanceId);
                var flowRule = db.FlowRules.SingleOrDefault(r => r.Id == flowRuleId);
                if (@case == null || flowRule == null)
                    return @case;

                db.CaseChanges.Add(new CaseChange
                {
                    Id = Guid.NewGuid(),
                    Type = flowRule.RuleType,
                    Data = JsonConvert.SerializeObject(new { flowRuleId, flowRule.Name, fromStatusId = @case.FlowStatusId, toStatusId = flowRule.ToStatusId }),
                    CaseId = @case.Id,
                    ChangedOn = _clock.Now,
                    AdminUserId = adminUserId,
                });
                @case.FlowStatusId = flowRule.ToStatusId;
                db.SaveChanges();
                return @case;
            }
        }

        /// <summary>
        /// The committed task of the submission that starts the flow, at the rule's source status.
        /// </summary>
        private void CreateSourceTask(Guid flowRuleId, Guid instanceId)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var flowRule = db.FlowRules.Single(r => r.Id == flowRuleId);
                var instance = db.Instances.Single(i => i.Id == instanceId);
                db.InstanceTasks.Add(new InstanceTask
                {
                    Id = Guid.NewGuid(),
                    RootInstanceId = instanceId,
                    SubmitUserId = instance.SubmitUserId == Guid.Empty ? (Guid?)null : instance.SubmitUserId,
                    CreatedOn = _clock.Now,
                    IsCommited = true,
                    FlowStatusId = flowRule.FromStatusId,
                });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// The open (uncommitted) task the instance waits with at the rule's target status, following
        /// the instance's last task.
        /// </summary>
        private void CreateDestinationTask(FlowRule flowRule, Guid instanceId, ICoreModel model)
        {
            using (var db = _dbFactory.CreateDbContext())
            {
                var previous = db.InstanceTasks.Where(t => t.RootInstanceId == instanceId && !t.IsDeleted)
                    .OrderByDescending(t => t.CreatedOn).FirstOrDefault();
                db.InstanceTasks.Add(new InstanceTask
                {
                    Id = Guid.NewGuid(),
                    RootInstanceId = instanceId,
                    PreviousTaskId = previous?.Id,
                    CreatedOn = _clock.Now,
                    IsCommited = false,
                    FlowStatusId = flowRule.ToStatusId,
                });
                db.SaveChanges();
            }
        }
    }
}
