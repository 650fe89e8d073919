/*
 * Tests the server's processing engine against a database built from the SQL scripts, with
 * services resolved from ApiState. SaveProcess stores a process with one file-system send action,
 * its response item type and two parameter values. SubmittedInstance stores a customer, template,
 * version and submitted instance, then fills a ProcessContext for it. Run resolves ProcessHandler
 * and blocks on its execution. xUnit makes a new instance per test, so each test gets its own
 * database and ApiState, disposed afterwards. The remaining tests cover the system processes, how
 * aborted processes are stored, and which SynchronizationContext an async action's continuation
 * sees.
 */
using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core;
using eDocument.Controls;
using eDocument.Core.Actions;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.BLL.Processing;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Common;
using eDocument.Tests.SqlServer;
using Xunit;
using Action = eDocument.Model.Action;
using TextBox = eDocument.Controls.TextBox;
using Path = System.IO.Path;
using Assert = Xunit.Assert;
using Instance = eDocument.Model.Instance;
using Result = eDocument.Core.Actions.Result;
using Template = eDocument.Model.Template;

namespace eDocument.Tests.Processing
{
    /// <summary>
    /// The server's processing engine on a database made from db/ (through the SQL Server stand-in), its services
    /// joined as the programs' start joins them (ApiState: the library's services, and its action and response item
    /// types reflected into the database).
    /// </summary>
    public class ProcessingTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs once per test instance, so every test starts on a newly built
        /// database.
        /// </summary>
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        private readonly ApiState _api;
        private readonly IServiceLocator _services;

        public ProcessingTests()
        {
            // The assembly list is where ApiState finds action and response item types;
            // SaveProcess looks up FileSystemSendAction by type name, so that type must have been
            // recorded from here.
            _api = new ApiState(new DefaultDbFactory(_connectionString), new ServerConfigurationSettings(), new FileSystem(), new DefaultClock(), new[] { typeof(ApiState).Assembly });
            _services = _api.ServiceLocator;
        }

        public void Dispose() => _api.Dispose();

        /// <summary>
        /// Each call makes a new context; callers dispose it with using, so each unit of work reads
        /// what earlier ones saved.
        /// </summary>
        private PriroroContext Db() => new DefaultDbFactory(_connectionString).CreateDbContext();

        /// <summary>
        /// The database stores action and response item types under their assembly-qualified names.
        /// </summary>
        private static string TypeName<T>() => typeof(T).AssemblyQualifiedName;

        /// <summary>A process of the customer with one file-system send action writing the response item type given.</summary>
        private Guid SaveProcess(Guid customerId, string path, string responseItemTypeName)
        {
            using (var db = Db())
            {
                var actionTypeName = TypeName<FileSystemSendAction>();
                // Single throws unless the action type was recorded exactly once.
                var actionType = db.ActionTypes.Single(t => t.TypeName == actionTypeName);
                // An item type already stored under this name is reused. Otherwise a new row is
                // added, which also lets the failure test store a name that no type answers to.
                var itemType = db.ResponseItemTypes.SingleOrDefault(t => t.TypeName == responseItemTypeName);
                if (itemType == null)
                    db.ResponseItemTypes.Add(itemType = new ResponseItemType { Id = Guid.NewGuid(), Name = "XML", Comment = "", Caption = "XML", TypeName = responseItemTypeName });
                var process = new eDocument.Model.Process("Arkiv", customerId);
                var action = new Action("Lagre", actionType.Id, customerId);
                db.Processes.Add(process);
                db.Actions.Add(action);
                // Position 0 makes the action the process's first and only step.
                db.ActionOnProcesses.Add(new ActionOnProcess(action.Id, process.Id, 0));
                db.ResponseItemTypeOnActions.Add(new ResponseItemTypeOnAction { Id = Guid.NewGuid(), ActionId = action.Id, ResponseItemTypeId = itemType.Id, Comment = "" });
                // The action's settings, as the administrator stores them for the properties' parameters.
                db.ParametersOnActions.Add(new ParameterOnAction { Id = Guid.NewGuid(), ParameterId = new Guid("9F02B85D-03F2-4fd8-8A4F-209FE4D0DCC6"), ActionId = action.Id, ParameterValue = path });
                // The file-name pattern is filled from the instance's reference number and the
                // item's file extension, so reference "AB12CD" with an XML item gives
                // "AB12CD.xml".
                db.ParametersOnActions.Add(new ParameterOnAction { Id = Guid.NewGuid(), ParameterId = new Guid("42F23851-A942-4E7C-B00A-1E21E1A8899E"), ActionId = action.Id, ParameterValue = "{eDocumentInstance.ReferenceNumber}.{File.Extension}" });
                db.SaveChanges();
                return process.Id;
            }
        }

        /// <summary>A submitted instance of a one-field form, stored, with its context as ProcessContextFactory fills it.</summary>
        private ProcessContext SubmittedInstance(Guid customerId, string name)
        {
            priroRo form;
            TextBox field;
            // The builder is told to identify fields in the model by their field name, here
            // "navn".
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("p", "Søknad").Field("navn", out field);
            var template = new Template { Id = Guid.NewGuid(), FormId = "F1", Name = "Søknad", CustomerId = customerId, CreatedOn = DateTime.Now };
            var version = new TemplateVersion { Id = Guid.NewGuid(), TemplateId = template.Id, CreatedOn = DateTime.Now, Version = 1, Comment = "" };
            // The instance is marked submitted, and its RefId later becomes the file name.
            var instance = new Instance { Id = Guid.NewGuid(), CustomerId = customerId, TemplateVersionId = version.Id, RefId = "AB12CD", Name = "Søknad", IsSubmitted = true, CreatedOn = DateTime.Now };
            using (var db = Db())
            {
                // The customer is added here, so this helper can run only once per customer id; a
                // second call would insert the same key again.
                db.Customers.Add(new Customer { Id = customerId, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(template);
                db.TemplateVersions.Add(version);
                db.Instances.Add(instance);
                db.SaveChanges();
            }
            // Resolving from the container gives the context its services; the properties below
            // have setters outside public reach, hence reflection.
            var context = _services.Resolve<ProcessContext>();
            // The three that only the factory sets. The invoking customer stays unset: the action factory would
            // ask the licence for it.
            typeof(ProcessContext).GetProperty("ProcessModes").SetValue(context, ProcessModes.New);
            typeof(ProcessContext).GetProperty("Instance").SetValue(context, instance);
            typeof(ProcessContext).GetProperty("PersistExecutionResult").SetValue(context, true);
            context.Document = form;
            // The model carries the field's value, which the XML item then writes out.
            context.CoreModel = new ModelBuilder().SetValue(field, name).Model;
            // The model's reference number must equal the instance's RefId, since the file-name
            // pattern reads it.
            context.CoreModel.ReferenceNumber = instance.RefId;
            context.Template = template;
            return context;
        }

        private ProcessExecutionResult Run(Guid processId, ProcessContext context)
        {
            // ExecuteProcess returns a task, and .Result blocks until the run has finished.
            return _services.Resolve<ProcessHandler>().ExecuteProcess(new ResolvedProcess(processId), context).Result;
        }

        [Fact]
        public void The_engine_runs_a_process_that_saves_the_submitted_form_as_XML_in_a_folder()
        {
            // The folder does not exist yet, so the action must create it.
            var folder = Path.Combine(Path.GetTempPath(), "processing-" + Guid.NewGuid().ToString("N"), "arkiv");
            var customerId = Guid.NewGuid();
            var processId = SaveProcess(customerId, folder, TypeName<XmlResponseItem>());
            var context = SubmittedInstance(customerId, "Kari Nordmann");

            var result = Run(processId, context);

            // On failure, the message shows the run's error text and exception.
            Assert.True(result.Result == ProcessExecutionResult.ResultState.Success, result.ErrorMessage + result.Exception);
            var file = Path.Combine(folder, "AB12CD.xml");
            Assert.True(File.Exists(file), "no " + file);
            Assert.Contains("Kari Nordmann", File.ReadAllText(file));
        }

        [Fact]
        public void A_response_item_type_that_names_no_loadable_type_fails_the_run_before_any_action()
        {
            var folder = Path.Combine(Path.GetTempPath(), "processing-" + Guid.NewGuid().ToString("N"), "arkiv");
            var customerId = Guid.NewGuid();
            // No assembly holds a type by this name, so loading the response item type fails.
            var processId = SaveProcess(customerId, folder, "eDocument.Core.Actions.NoSuchResponseItem, eDocument.Core");

            var result = Run(processId, SubmittedInstance(customerId, "Kari Nordmann"));

            Assert.Equal(ProcessExecutionResult.ResultState.Failed, result.Result);
            Assert.Contains("Unable to get type: eDocument.Core.Actions.NoSuchResponseItem", result.ErrorMessage);
            // The folder was never made, which shows the send action never ran.
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void The_system_processes_are_made_once_under_the_system_customer_each_with_its_action()
        {
            var dbFactory = new DefaultDbFactory(_connectionString);

            // Everything runs twice to show that the second pass finds the existing processes
            // instead of adding another set.
            for (int i = 0; i < 2; i++)
            {
                using (var db = Db())
                    DynamicProcessCreator.GetDynamicProcess(db);
                DynamicProcessCreator.GetMailProcess(dbFactory);
            }

            using (var db = Db())
            {
                var system = DynamicProcessCreator.SystemConsumerId;
                Assert.Equal("_sys", db.Customers.Single(c => c.Id == system).Username);
                // Sorting by name keeps the comparison independent of the order rows are stored
                // in.
                var processes = db.Processes.Where(p => p.CustomerId == system).OrderBy(p => p.Name).ToList();
                Assert.Equal(new[] { "E-postkvittering", "sys-dynamic-process" }, processes.Select(p => p.Name).ToArray());
                foreach (var process in processes)
                {
                    var actions = db.ActionOnProcesses.Where(x => x.ProcessId == process.Id).Select(x => x.Action).ToList();
                    Assert.Single(actions);
                    Assert.Equal(system, actions[0].CustomerId);
                }
                var mailAction = db.Actions.Single(a => a.Name == "E-postkvittering");
                // The mail action's Comment holds JSON whose IsMailReceiptSetup flag must be true.
                Assert.True(Newtonsoft.Json.Linq.JObject.Parse(mailAction.Comment).Value<bool>("IsMailReceiptSetup"), mailAction.Comment);
            }
        }

        [Fact]
        public void A_failed_action_is_recorded_as_an_aborted_process_with_its_reason()
        {
            var root = Path.Combine(Path.GetTempPath(), "processing-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(root);
            // A file stands where the action's folder should be made.
            File.WriteAllText(Path.Combine(root, "arkiv"), "");
            var customerId = Guid.NewGuid();
            // The target folder lies beneath a plain file, so creating it throws.
            var processId = SaveProcess(customerId, Path.Combine(root, "arkiv", "skjema"), TypeName<XmlResponseItem>());
            var context = SubmittedInstance(customerId, "Kari Nordmann");

            var result = Run(processId, context);

            Assert.Equal(ProcessExecutionResult.ResultState.Failed, result.Result);
            using (var db = Db())
            {
                var aborted = db.AbortedProcesses.Single(a => a.InstanceId == context.Instance.Id);
                Assert.Equal(processId, aborted.ProcessId);
                Assert.Equal(customerId, aborted.CustomerId);
                Assert.Contains("does not exist, and an exception occured while trying to create it", aborted.Description);
                Assert.False(aborted.IsPending);
                // A failed run leaves only the aborted record; no executed-process row is written
                // for the instance.
                Assert.Empty(db.ExecutedProcess.Where(e => e.InstanceId == context.Instance.Id));
            }
        }

        [Fact]
        public void A_pending_aborted_process_whose_resumed_run_fails_with_an_exception_is_pending_no_more()
        {
            var customerId = Guid.NewGuid();
            var processId = SaveProcess(customerId, Path.GetTempPath(), TypeName<XmlResponseItem>());
            var context = SubmittedInstance(customerId, "Kari Nordmann");
            // The pending record is stored first, so the persistor has an existing row to update.
            var pending = new AbortedProcess { Id = Guid.NewGuid(), InstanceId = context.Instance.Id, ProcessId = processId, CustomerId = customerId, InvokerCustomerId = customerId, AbortedOn = DateTime.Now, IsPending = true, PendingState = "sendt" };
            using (var db = Db())
            {
                db.AbortedProcesses.Add(pending);
                db.SaveChanges();
            }
            // Setting ResumeInformation makes the context resume this record, and the persistor
            // updates that row rather than adding a new one.
            typeof(ProcessContext).GetProperty("ResumeInformation").SetValue(context, pending);
            // A hand-built failed result whose exception message should end up in the record's
            // description.
            var result = new ProcessExecutionResult(context) { Exception = new IOException("Arkivet svarer ikke"), Result = ProcessExecutionResult.ResultState.Failed };

            _services.Resolve<DatabaseProcessResultPersistor>().PersistAbortedProcess(context, result, processId);

            using (var db = Db())
            {
                // The same row, found by its id, now holds the message and is no longer pending.
                var aborted = db.AbortedProcesses.Single(a => a.Id == pending.Id);
                Assert.Contains("Arkivet svarer ikke", aborted.Description);
                Assert.False(aborted.IsPending);
            }
        }

        [ActionAttribute]
        private sealed class WaitingAction : IActionAsync
        {
            public Task<Result> Execute(IActionContext context) => ExecuteAsync(context);

            public async Task<Result> ExecuteAsync(IActionContext context)
            {
                // The delay makes the action really yield, so its continuation runs after the
                // caller has already moved on, not inline.
                await Task.Delay(50);
                return Result.Success("Ferdig");
            }
        }

        private static async Task<SynchronizationContext> ContextAfter(Task<Result> execution)
        {
            // ConfigureAwait(false) lets the rest run wherever the execution finished, so Current
            // there is what the action's completing thread carries.
            await execution.ConfigureAwait(false);
            return SynchronizationContext.Current;
        }

        [Fact]
        public void An_async_action_leaves_the_callers_synchronization_context_on_its_thread_only()
        {
            var before = SynchronizationContext.Current;
            // The context is installed only around the call that starts the action and is restored
            // in finally, so only the calling thread ever has it.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            Task<SynchronizationContext> after;
            try
            {
                after = ContextAfter(new ActionDecorator(new WaitingAction()).Execute(_services.Resolve<ProcessContext>()));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(before);
            }

            // Result waits for the action and the continuation; null means the thread that
            // finished the action carries no synchronization context.
            Assert.Null(after.Result);
        }
    }
}
