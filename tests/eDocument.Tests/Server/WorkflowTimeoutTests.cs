/*
 * Seeds a flow process with two statuses and a TIMEOUT rule of 2 days that leads from one status
 * to the other. A subscription links the template to the process, and two submitted instances have
 * flow objects at the first status, updated 3 days and 1 day ago. After an empty CoreModel is
 * saved for each instance through the repository, the timeout job runs once, called directly. The
 * checks: only the overdue object has moved, and exactly one history row records the move.
 */
using System;
using System.Linq;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Model;
using eDocument.Server;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Flow;
using Xunit;

namespace eDocument.Tests.Server
{
    /// <summary>The hourly workflow timeout check: a timeout rule moves the instances that have waited at
    /// its status for its number of days on to its target status.</summary>
    public class WorkflowTimeoutTests
    {
        [Fact]
        public void An_instance_overdue_at_the_rules_status_moves_on_and_a_recent_one_stays()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            // Makes the CoreModel folder under BaseFolder before SaveCoreModel is called further
            // down.
            System.IO.Directory.CreateDirectory(new eDocument.Server.Common.ServerConfigurationSettings().BaseFolder + "CoreModel");
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), process = Guid.NewGuid(), endpoint = Guid.NewGuid();
            Guid waiting = Guid.NewGuid(), expired = Guid.NewGuid(), overdue = Guid.NewGuid(), recent = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = "Søknad", FormId = "F1", CustomerId = customer, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now, Version = 1 });
                db.FlowProcesses.Add(new FlowProcess { Id = process, Name = "Saksgang", CustomerId = customer, StartStatusId = waiting });
                db.FlowEndpoints.Add(new FlowEndpoint { Id = endpoint, Name = "Mottak", FlowProcessId = process });
                db.FlowStatuses.Add(new FlowStatus { Id = waiting, Name = "Venter", FlowProcessId = process, ParentEndpointId = endpoint });
                db.FlowStatuses.Add(new FlowStatus { Id = expired, Name = "Utløpt", FlowProcessId = process, ParentEndpointId = endpoint });
                // TimeoutDays 2 separates the two instances: 3 days is past the limit, so that one
                // moves to expired; 1 day is not, so that one stays at waiting.
                db.FlowRules.Add(new FlowRule { Id = Guid.NewGuid(), Name = "Frist", RuleType = "TIMEOUT", TimeoutDays = 2, FromStatusId = waiting, ToStatusId = expired });
                // In the seeded data, this subscription's FlowProcessId is the only link from the
                // instances' template to the process.
                db.Subscriptions.Add(new Subscription { Id = Guid.NewGuid(), TemplateId = template, SubscribedByCustomerId = customer, CreatedByCustomerId = customer, CreatedOn = DateTime.Now, PublisherIsActive = true, FlowProcessId = process });
                // RefId takes the first six hex digits of the instance id. The instance dates and
                // the flow object's UpdatedOn go back by the same number of days, so the test does
                // not show which of them the timeout is measured from.
                foreach (var (instance, days) in new[] { (overdue, 3), (recent, 1) })
                {
                    db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = instance.ToString("N").Substring(0, 6), IsSubmitted = true, CreatedOn = DateTime.Now.AddDays(-days), SubmittedOn = DateTime.Now.AddDays(-days) });
                    db.FlowObjects.Add(new FlowObject { Id = Guid.NewGuid(), InstanceId = instance, CurrentFlowStatusId = waiting, UpdatedOn = DateTime.Now.AddDays(-days) });
                }
                db.SaveChanges();
            }

            // FlowHandler and the core model repository are resolved in one lifetime scope and
            // handed to the job.
            using (var container = ServerDatabase.Container(dbFactory, new DefaultClock()))
            using (var scope = container.ServiceLocator.BeginLifetimeScope())
            {
                var coreModels = scope.Resolve<ICoreModelRepository>();
                coreModels.SaveCoreModel((ICoreModel)new CoreModel(), overdue);
                coreModels.SaveCoreModel((ICoreModel)new CoreModel(), recent);

                // The job is built and run directly with a null context. Wait blocks until its
                // task is done, so the reads below see everything it wrote.
                new WorkflowTimeoutScheduler.WorkflowTimeoutCheckerJob(scope.Resolve<FlowHandler>(), dbFactory, coreModels).Execute(null).Wait();
            }

            using (var db = dbFactory.CreateDbContext())
            {
                Assert.Equal(expired, db.FlowObjects.Single(o => o.InstanceId == overdue).CurrentFlowStatusId);
                Assert.Equal(waiting, db.FlowObjects.Single(o => o.InstanceId == recent).CurrentFlowStatusId);
                // Single requires exactly one history row, so the instance that stayed put left no
                // entry.
                var history = db.FlowHistory.Single();
                Assert.Equal("TIMEOUT", history.FlowRuleType);
                Assert.Equal(expired, history.ToFlowStatusId);
            }
        }

        [Fact]
        public void The_flow_object_read_for_an_instance_names_that_instance()
        {
            var dbFactory = new DefaultDbFactory(ServerDatabase.Create());
            Guid instance = Guid.NewGuid(), status = Guid.NewGuid();
            using (var db = dbFactory.CreateDbContext())
            {
                // The status's process and endpoint ids point to no rows; the repository read
                // below needs only the flow object.
                db.FlowStatuses.Add(new FlowStatus { Id = status, Name = "Venter", FlowProcessId = Guid.NewGuid(), ParentEndpointId = Guid.NewGuid() });
                db.FlowObjects.Add(new FlowObject { Id = Guid.NewGuid(), InstanceId = instance, CurrentFlowStatusId = status, UpdatedOn = DateTime.Now });
                db.SaveChanges();
            }

            // GetByInstanceId returns the flow object for the given instance, and its
            // eDocumentInstanceID carries the entity's InstanceId.
            Assert.Equal(instance, new FlowObjectRepository(dbFactory).GetByInstanceId(instance).eDocumentInstanceID);
        }
    }
}
