using System;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.Reflection;
using Autofac;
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
using Template = eDocument.Model.Template;

namespace eDocument.Tests.Processing
{
    /// <summary>
    /// The server's processing engine on a database made from db/ (through the SQL Server stand-in), its services
    /// joined as the API's start joins them: every IApiService of the library registered as itself and its interfaces.
    /// </summary>
    public class ProcessingTests
    {
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");
        private readonly AutofacServicgalneLin _services = new AutofacServicgalneLin();

        public ProcessingTests()
        {
            var services = _services;
            services.Register(b => b.RegisterInstance(services).As<IScopedServicgalneLin>().As<IServicgalneLin>());
            services.Register(b => b.RegisterInstance<IDbFactory>(new DefaultDbFactory(_connectionString)));
            services.Register(b => b.RegisterInstance<IFileSystem>(new FileSystem()));
            services.Register(b => b.RegisterInstance<IClock>(new DefaultClock()));
            services.Register(b => b.RegisterInstance<IConfigurationSettings>(new ServerConfigurationSettings()));
            foreach (var type in typeof(ProcessHandler).Assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract && !t.IsGenericTypeDefinition
                         && (typeof(IApiService).IsAssignableFrom(t) || typeof(IAction).IsAssignableFrom(t) || typeof(IResponseItem).IsAssignableFrom(t))))
                services.Register(b => b.RegisterType(type).AsSelf().AsImplementedInterfaces());
        }

        private PriroroContext Db() => new DefaultDbFactory(_connectionString).CreateDbContext();

        private static string TypeName<T>() => typeof(T).AssemblyQualifiedName;

        /// <summary>A process of the customer with one file-system send action writing the response item type given.</summary>
        private Guid SaveProcess(Guid customerId, string path, string responseItemTypeName)
        {
            using (var db = Db())
            {
                var actionType = new ActionType { Id = Guid.NewGuid(), Name = "Lagre til filsystem", Comment = "", TypeName = TypeName<FileSystemSendAction>() };
                var itemType = new ResponseItemType { Id = Guid.NewGuid(), Name = "XML", Comment = "", Caption = "XML", TypeName = responseItemTypeName };
                var process = new eDocument.Model.Process("Arkiv", customerId);
                var action = new Action("Lagre", actionType.Id, customerId);
                db.ActionTypes.Add(actionType);
                db.ResponseItemTypes.Add(itemType);
                db.Processes.Add(process);
                db.Actions.Add(action);
                db.ActionOnProcesses.Add(new ActionOnProcess(action.Id, process.Id, 0));
                db.ResponseItemTypeOnActions.Add(new ResponseItemTypeOnAction { Id = Guid.NewGuid(), ActionId = action.Id, ResponseItemTypeId = itemType.Id, Comment = "" });
                // The action's settings, as the administrator stores them for the properties' parameters.
                foreach (var setting in new[] { Tuple.Create("9F02B85D-03F2-4fd8-8A4F-209FE4D0DCC6", "Path", path), Tuple.Create("42F23851-A942-4E7C-B00A-1E21E1A8899E", "FilenamePattern", "{eDocumentInstance.ReferenceNumber}.{File.Extension}") })
                {
                    db.Parameters.Add(new Parameter { Id = new Guid(setting.Item1), ActionTypeId = actionType.Id, Name = setting.Item2 });
                    db.ParametersOnActions.Add(new ParameterOnAction { Id = Guid.NewGuid(), ParameterId = new Guid(setting.Item1), ActionId = action.Id, ParameterValue = setting.Item3 });
                }
                db.SaveChanges();
                return process.Id;
            }
        }

        /// <summary>A submitted instance of a one-field form, with its context as ProcessContextFactory fills it.</summary>
        private ProcessContext SubmittedInstance(Guid customerId, string name)
        {
            priroRo form;
            TextBox field;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName).Form(out form).Page("p", "Søknad").Field("navn", out field);
            var instance = new Instance { Id = Guid.NewGuid(), CustomerId = customerId, TemplateVersionId = Guid.NewGuid(), RefId = "AB12CD", Name = "Søknad", IsSubmitted = true, CreatedOn = DateTime.Now };
            var context = _services.Resolve<ProcessContext>();
            // The two that only the factory sets.
            typeof(ProcessContext).GetProperty("ProcessModes").SetValue(context, ProcessModes.New);
            typeof(ProcessContext).GetProperty("Instance").SetValue(context, instance);
            context.Document = form;
            context.CoreModel = new ModelBuilder().SetValue(field, name).Model;
            context.CoreModel.ReferenceNumber = instance.RefId;
            context.Template = new Template { Id = Guid.NewGuid(), FormId = "F1", Name = "Søknad", CustomerId = customerId };
            return context;
        }

        private ProcessExecutionResult Run(Guid processId, ProcessContext context)
        {
            string error;
            var process = _services.Resolve<IProcessFactory>().GetProcess(processId, context, out error);
            Assert.True(process != null, error);
            return _services.Resolve<IProcessRunner>().Run(process).Result;
        }

        [Fact]
        public void The_engine_runs_a_process_that_saves_the_submitted_form_as_XML_in_a_folder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "processing-" + Guid.NewGuid().ToString("N"), "arkiv");
            var customerId = Guid.NewGuid();
            var processId = SaveProcess(customerId, folder, TypeName<XmlResponseItem>());

            var result = Run(processId, SubmittedInstance(customerId, "Kari Nordmann"));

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
            var processId = SaveProcess(customerId, folder, "eDocument.Core.Actions.NoSuchResponseItem, eDocument.Core");

            var result = Run(processId, SubmittedInstance(customerId, "Kari Nordmann"));

            Assert.Equal(ProcessExecutionResult.ResultState.Failed, result.Result);
            Assert.Contains("Unable to get type: eDocument.Core.Actions.NoSuchResponseItem", result.ErrorMessage);
            Assert.False(Directory.Exists(folder));
        }

        [Fact]
        public void The_system_processes_are_made_once_under_the_system_customer_each_with_its_action()
        {
            using (var db = Db())
            {
                // The action types, as the API's start registers them from the loaded classes.
                foreach (var type in new[] { typeof(DynamicProcessAction), typeof(eDocument.Integration.Mail.MailSendAction) })
                    db.ActionTypes.Add(new ActionType { Id = Guid.NewGuid(), Name = type.Name, Comment = "", TypeName = type.AssemblyQualifiedName });
                db.SaveChanges();
            }
            var dbFactory = new DefaultDbFactory(_connectionString);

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
                var processes = db.Processes.Where(p => p.CustomerId == system).OrderBy(p => p.Name).ToList();
                Assert.Equal(new[] { "E-postkvittering", "sys-dynamic-process" }, processes.Select(p => p.Name).ToArray());
                foreach (var process in processes)
                {
                    var actions = db.ActionOnProcesses.Where(x => x.ProcessId == process.Id).Select(x => x.Action).ToList();
                    Assert.Single(actions);
                    Assert.Equal(system, actions[0].CustomerId);
                }
                var mailAction = db.Actions.Single(a => a.Name == "E-postkvittering");
                Assert.True(Newtonsoft.Json.Linq.JObject.Parse(mailAction.Comment).Value<bool>("IsMailReceiptSetup"), mailAction.Comment);
            }
        }
    }
}
