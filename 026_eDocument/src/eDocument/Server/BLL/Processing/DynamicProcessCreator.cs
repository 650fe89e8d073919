/*
 * Makes sure a fixed system customer and the actions and processes it owns exist in the database,
 * creating each on first use and returning the stored record afterwards. Records are found by name
 * together with the system customer id, so repeated calls do not duplicate them. Setup runs these
 * lookups in one context and caches the vapour and XSLT actions in static properties, which
 * GetVapourAction and GetXsltAction also overwrite on every call. Creation needs the matching
 * action type and response item type rows to exist already, since they are fetched with Single.
 * Action settings are stored as JSON produced by JsonSerialize in each action's Comment column.
 */
using System;
using System.IO;
using System.Linq;
using eDocument.Api.Common;
using eDocument.Core;
using eDocument.Core.Actions;
using eDocument.Integration.Mail;
using eDocument.Model;
using eDocument.Server.BLL.Processing.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Server.BLL.Processing
{
    public static class DynamicProcessCreator
    {
        /// <summary>
        /// Every system record is looked up by this id, so changing it would hide existing records
        /// and cause new copies to be created.
        /// </summary>
        public static readonly Guid SystemConsumerId = new Guid("C9490071-078C-4AFE-BD80-ADEA8840B262");

        /// <summary>
        /// Static state shared by all callers; null until Setup or the matching Get method has run,
        /// and replaced on each such call.
        /// </summary>
        public static global::eDocument.Model.Action XsltAction { get; set; }
        public static global::eDocument.Model.Action VapourAction { get; set; }

        /// <summary>
        /// Order matters: the system customer exists first, then the system process (which creates
        /// the vapour, XSLT and file-system actions on first run), then the dynamic process, and
        /// only then are the actions cached. Each step saves its own changes.
        /// </summary>
        public static void Setup(IServiceLocator serviceLocator, IDbFactory dbFactory)
        {
            using (var db = dbFactory.CreateDbContext())
            {
                var systemCustomer = GetSystemCustomer(db);
                GetSystemProcess(db, serviceLocator);
                GetDynamicProcess(db);

                var sysConsumer = GetSystemCustomer(db);
                VapourAction = GetVapourAction(db, sysConsumer);
                XsltAction = GetXsltAction(db, sysConsumer, serviceLocator);
            }
        }

        /// <summary>
        /// These names, together with the system customer id, are the lookup keys; renaming one
        /// makes the next run create a new action.
        /// </summary>
        private static string VapourActionName = "sys-vapour-action";
        private static string XsltActionName = "sys-xslt-action";

        public static global::eDocument.Model.Process GetSystemProcess(PriroroContext db, IServiceLocator serviceLocator)
        {
            return GetSendToVapourFsProcess(db, serviceLocator);
        }

        /// <summary>
        /// On first run this builds a three-step process: vapour at sequence 0, XSLT at 1, file
        /// system at 2. An existing process is returned as found and its steps are not checked. The
        /// process is saved before any step is linked to it.
        /// </summary>
        private static global::eDocument.Model.Process GetSendToVapourFsProcess(PriroroContext db, IServiceLocator serviceLocator)
        {
            var processName = "sys-vapour-xslt-fs-process";
            var process =
                db.Processes.SingleOrDefault(p => p.Name == processName && p.CustomerId == SystemConsumerId);
            if (process == null)
            {
                var systemCustomer = GetSystemCustomer(db);
                process = new global::eDocument.Model.Process(processName, systemCustomer.Id);
                db.Processes.Add(process);
                db.SaveChanges();

                var vapourAction = GetVapourAction(db, systemCustomer);
                var xsltAction = GetXsltAction(db, systemCustomer, serviceLocator);
                var vapourFsAction = GetVapourFsAction(db, systemCustomer, serviceLocator);

                CreateActionOnProcess(db, vapourAction, process, 0);
                CreateActionOnProcess(db, xsltAction, process, 1);
                CreateActionOnProcess(db, vapourFsAction, process, 2);
                // Only the file-system step gets response item types. They are matched by
                // assembly-qualified name, which includes the assembly version, so a name that has
                // no row, for example after a version change, makes Single throw.
                CreateItemsOnAction(db, vapourFsAction, new[] { typeof(XmlResponseItem).AssemblyQualifiedName, typeof(PdfResponseItem).AssemblyQualifiedName, typeof(AttachmentResponseItems).AssemblyQualifiedName });
                // CreateActionOnProcess only adds the links; the saves inside CreateItemsOnAction
                // already commit them, and this save covers whatever is still pending.
                db.SaveChanges();
            }
            return process;
        }

        /// <summary>
        /// Adds one non-importable link per type name, each with a new Guid, and saves after each
        /// one. If a later name is missing, Single throws and the earlier links stay saved.
        /// </summary>
        private static void CreateItemsOnAction(PriroroContext db, global::eDocument.Model.Action action, string[] itemTypes)
        {
            foreach (var itemType in itemTypes)
            {
                var responseItemType = db.ResponseItemTypes.Single(t => t.TypeName == itemType);
                var item = new global::eDocument.Model.ResponseItemTypeOnAction
                {
                    Id = Guid.NewGuid(),
                    Comment = string.Empty,
                    ActionId = action.Id,
                    ResponseItemTypeId = responseItemType.Id,
                    Importable = false
                };
                db.ResponseItemTypeOnActions.Add(item);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Only stages the link in the context; the caller must call SaveChanges for it to persist.
        /// </summary>
        private static void CreateActionOnProcess(PriroroContext db, global::eDocument.Model.Action action, global::eDocument.Model.Process process, int sequence)
        {
            var actionOnProcess = new ActionOnProcess(action.Id, process.Id, sequence);
            db.ActionOnProcesses.Add(actionOnProcess);
        }


        /// <summary>
        /// Creates a new file system send action or gets it if is already exists
        /// </summary>
        private static global::eDocument.Model.Action GetVapourFsAction(PriroroContext db, Customer systemCustomer, IServiceLocator scopedServiceLocator)
        {
            var actionName = "sys-vapourfs-action";
            var action =
                db.Actions.SingleOrDefault(
                    a => a.CustomerId == systemCustomer.Id && a.Name == actionName);

            if (action == null)
            {
                var actionType =
                db.ActionTypes.Single(t => t.TypeName == typeof(FileSystemSendAction).AssemblyQualifiedName);
                // The action instance is resolved from a short-lived scope only to produce its
                // serialized settings; the path and filename patterns, placeholders included, are
                // stored as literal text in compact JSON.
                using (var scope = scopedServiceLocator.BeginLifetimeScope())
                {
                    var fsa = scope.Resolve<FileSystemSendAction>();
                    fsa.Path = "{formId}";
                    fsa.FilenamePattern = "{formId}_{refId}.{File.Extension}";
                    fsa.AttachmentFilenamePattern = "{formId}_{refId}_{File.Name}.{File.Extension}";
                    action = new global::eDocument.Model.Action(actionName, actionType.Id, systemCustomer.Id)
                    {
                        Comment = fsa.JsonSerialize().ToString()
                    };
                    db.Actions.Add(action);
                    db.SaveChanges();
                }
            }
            return action;
        }

        private static global::eDocument.Model.Action GetXsltAction(PriroroContext db, Customer systemCustomer, IServiceLocator serviceLocator)
        {
            // AsNoTracking means a found action is returned detached from this context, unlike the
            // other lookups here.
            var action =
                db.Actions.AsNoTracking().SingleOrDefault(
                    a => a.CustomerId == systemCustomer.Id && a.Name == XsltActionName);

            if (action == null)
            {
                var actionType =
                db.ActionTypes.Single(t => t.TypeName == typeof(XslTransformAction).AssemblyQualifiedName);
                using (var scope = serviceLocator.BeginLifetimeScope())
                {
                    var xsltAction = scope.Resolve<XslTransformAction>();
                    // SkipIfEmpty is set before serializing, so the stored indented JSON carries
                    // it for the XSLT step.
                    xsltAction.SkipIfEmpty = true;
                    action = new global::eDocument.Model.Action(XsltActionName, actionType.Id, systemCustomer.Id)
                    {
                        Comment = xsltAction.JsonSerialize().ToString(Formatting.Indented)
                    };
                    db.Actions.Add(action);
                    db.SaveChanges();
                }
            }

            // Refreshes the static cache on every call, whether the action was found or just
            // created.
            XsltAction = action;
            return action;

        }

        private static global::eDocument.Model.Action GetVapourAction(PriroroContext db, Customer systemCustomer)
        {
            var action =
                db.Actions.SingleOrDefault(
                    a => a.CustomerId == systemCustomer.Id && a.Name == VapourActionName);

            // The vapour action is created with no settings JSON in Comment, unlike the
            // file-system and XSLT actions.
            if (action == null)
            {
                var actionType =
                    db.ActionTypes.Single(t => t.TypeName == typeof(SendToVapourAction).AssemblyQualifiedName);
                action = new global::eDocument.Model.Action(VapourActionName, actionType.Id, systemCustomer.Id);
                db.Actions.Add(action);
                db.SaveChanges();
            }
            // As with XsltAction, the static cache is overwritten on each call.
            VapourAction = action;
            return action;
        }

        /// <summary>
        /// Returns the customer with the fixed id, creating it on first use with empty contact
        /// fields, a random Guid string as password, local time as CreatedOn, and the template sync
        /// flag set.
        /// </summary>
        public static Customer GetSystemCustomer(PriroroContext db)
        {
                var systemCustomer = db.Customers.SingleOrDefault(c => c.Id == SystemConsumerId);
            
            if (systemCustomer == null)
            {
                systemCustomer = new Customer
                {
                    Username = "_sys",
                    Name = "_sys",
                    Id = SystemConsumerId,
                    Comment = string.Empty,
                    Password = Guid.NewGuid().ToString(),
                    CreatedOn = DateTime.Now,
                    Address1 = string.Empty,
                    Address2 = string.Empty,
                    Zip = string.Empty,
                    City = string.Empty,
                    Telephone = string.Empty,
                    Telefax = string.Empty,
                    EmailAddress = string.Empty,
                    Url = string.Empty,
                    Frontpage = string.Empty,
                    ImageUrl = string.Empty,
                    IsTest = false,
                    HttpPostUrl = string.Empty,
                    PropertyBag = string.Empty,
                    AvailableCultures = string.Empty,
                    OperationModel = OperationModel.PerFile,
                    IsTemplateSyncCustomer = true
                };
                db.Customers.Add(systemCustomer);
                db.SaveChanges();
            }
            return systemCustomer;
        }
        
        /// <summary>
        /// On first run this builds a one-step process whose only step, at sequence 0, is the
        /// dynamic action; an existing process is returned unchanged.
        /// </summary>
        public static global::eDocument.Model.Process GetDynamicProcess(PriroroContext db)
        {
            var processName = "sys-dynamic-process";
                var process =
                    db.Processes.SingleOrDefault(p => p.Name == processName && p.CustomerId == SystemConsumerId);
                if (process == null)
                {
                    var systemCustomer = GetSystemCustomer(db);
                    process = new global::eDocument.Model.Process(processName, systemCustomer.Id);
                    db.Processes.Add(process);
                    db.SaveChanges();

                    var dynamicAction = GetDynamicAction(db, systemCustomer);
                    CreateActionOnProcess(db, dynamicAction, process, 0);
                    // Commits the step link, which CreateActionOnProcess only staged.
                    db.SaveChanges();
                }

                return process;
        }

        private static global::eDocument.Model.Action GetDynamicAction(PriroroContext db, Customer systemCustomer)
        {
            var actionName = "sys-dynamic-action";
            var action =
                db.Actions.SingleOrDefault(
                    a => a.CustomerId == systemCustomer.Id && a.Name == actionName);

            if (action == null)
            {
                var actionType =
                    db.ActionTypes.Single(t => t.TypeName == typeof(DynamicProcessAction).AssemblyQualifiedName);
                action = new global::eDocument.Model.Action(actionName, actionType.Id, systemCustomer.Id);
                db.Actions.Add(action);
                db.SaveChanges();
            }
            return action;
        }


        /// <summary>
        /// Used only by GetMailProcess, and its action name is the same string as that process
        /// name. Unlike the other configured actions, the instance is built directly rather than
        /// resolved from a scope.
        /// </summary>
        private static global::eDocument.Model.Action GetMailAction(PriroroContext db, Customer systemCustomer)
        {
            var actionName = "E-postkvittering";
            var action =
                db.Actions.SingleOrDefault(
                    a => a.CustomerId == systemCustomer.Id && a.Name == actionName);

            if (action == null)
            {
                var actionType =
                    db.ActionTypes.Single(t => t.TypeName == typeof(MailSendAction).AssemblyQualifiedName);
                var mailSendAction = new MailSendAction { IsMailReceiptSetup = true };
                action = new global::eDocument.Model.Action(actionName, actionType.Id, systemCustomer.Id)
                {
                    // The cast makes the call use the JsonSerialize available on
                    // VapourAction<byte[]>, and IsMailReceiptSetup is set before serializing so
                    // the stored JSON carries it.
                    Comment = ((eDocument.Core.Actions.VapourAction<byte[]>)mailSendAction).JsonSerialize().ToString()
                };
                db.Actions.Add(action);
                db.SaveChanges();
            }
            return action;
        }

        /// <summary>
        /// Not called by Setup; it opens and disposes its own context from the factory instead of
        /// taking one.
        /// </summary>
        public static global::eDocument.Model.Process GetMailProcess(IDbFactory dbFactory)
        {
            using (var db = dbFactory.CreateDbContext())
            {
                var processName = "E-postkvittering";
                var process = db.Processes.SingleOrDefault(p => p.Name == processName && p.CustomerId == SystemConsumerId);
                // Get-or-create as with the other processes: a single mail step at sequence 0 is
                // linked only when the process is first created.
                if (process == null)
                {
                    var systemCustomer = GetSystemCustomer(db);
                    process = new global::eDocument.Model.Process(processName, systemCustomer.Id);
                    db.Processes.Add(process);
                    db.SaveChanges();

                    var mailAction = GetMailAction(db, systemCustomer);
                    CreateActionOnProcess(db, mailAction, process, 0);
                    db.SaveChanges();
                }

                return process;
            }
        }

    }
}
