/*
 * Mirrors a master server's template repository into the local database for each customer that has
 * a license key. Synchronize is also run by Quartz through Execute. It skips cloud installations
 * and calls SynchronizeConsumer for each licensed customer. SynchronizeConsumer sends one SOAP
 * request, then passes the response through the Ensure and Update helpers in a fixed order:
 * actions, processes, destination systems, XSL and their links; then per-subscription PDF,
 * category, template, category link, version, subscription and resources; then deletion of
 * repository subscriptions the master no longer lists; then resources and template names. Most
 * helpers open their own context or DAL dataset and save at once, but the action, process, system
 * and XSL rows share SynchronizeConsumer's context. Those rows are saved only at the end, together
 * with the customer's TemplateSyncOn, TemplateSyncIsSuccess and TemplateSyncResultData.
 */
using Common.Logging;
using eDocument.Model;
using eDocument.Server.Common;
using eDocument.Server.DAL;
using eDocument.Server.ServerServiceProxy;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Linq.Expressions;
using Quartz;
using eDocumentDataSet = eDocument.Server.Model.eDocumentDataSet;
using Customer = eDocument.Model.Customer;
using SynchronizedTemplate = eDocument.Server.ServerServiceProxy.SynchronizedTemplate;

namespace eDocument.Server.BLL.AbstractionLayer
   {
    using Model = eDocument.Model;
    using Consumer = eDocument.Server.ServerServiceProxy.Customer;
    using XslOnTemplate = eDocument.Model.XslOnTemplate;

    /// <summary>
    /// Quartz job that runs the repository synchronization; the static methods can also be called
    /// directly without a scheduler.
    /// </summary>
    class TemplateRepositoryUtil : IJob
        {
        private static readonly ILog Log = LogManager.GetLogger(typeof(TemplateRepositoryUtil));

        /// <summary>
        /// Synchronize runs to completion before the returned task completes, so a scheduled run
        /// lasts as long as all customers' syncs together.
        /// </summary>
        public async System.Threading.Tasks.Task Execute(IJobExecutionContext context)
            {
            Synchronize();
            }

        public static void Synchronize()
            {
            Log.Debug("Synchronize() start");
            // The LicenseHandler is built only to read the installation type; the three null
            // arguments are not needed for that call.
            var installationType = new LicenseHandler(null, null, null, ServerConfigurationSettings.Instance).GetInstallationType();

            // A cloud installation returns before any customer row is touched, so TemplateSyncOn
            // is not updated there either.
            if (installationType == LicenseHandler.InstallationType.Cloud)
                {
                Log.Debug("Not synchronizing templateRepository in cloud.");
                return;
                }
            using (var db = new PriroroContext())
                {
                // Customers without a license key are skipped because SendRequest sends the key as
                // the username. Errors inside SynchronizeConsumer's try block are stored on that
                // customer instead of thrown, so the loop goes on to the next one.
                var consumers = db.Customers.Where(c => c.LicenseKey != null);
                foreach (var consumer in consumers)
                    SynchronizeConsumer(consumer.Id);
                }
            }

        /// <summary>
        /// Runs one full sync for a single customer and records the outcome on that customer's row.
        /// It can also be called on its own for one customer.
        /// </summary>
        public static void SynchronizeConsumer(Guid customerId)
            {
            using (var db = new PriroroContext())
                {
                // Single throws when the id is unknown; this lookup sits outside the try, so that
                // error reaches the caller instead of being recorded.
                var customer = db.Customers.Single(c => c.Id == customerId);
                // This timestamp is saved only by db.SaveChanges on the success path; the failure
                // paths reload the customer in a new context and set it again.
                customer.TemplateSyncOn = DateTime.Now;
                try
                    {
                    var url = ConfigurationSettings.Instance.MasterUrl;
                    // The service path is appended to MasterUrl as given, so MasterUrl is expected
                    // without a trailing path.
                    url += "/services/serverservice.asmx";

                    var response = SendRequest(url, customer);

                    // Collects errors caught inside CreateSubscriptions. A non-empty text later
                    // marks the sync as failed even though the other steps still ran and saved.
                    var processingMessages = new StringBuilder();

                    // When IsSuccess is false nothing from the response is applied; only the
                    // master's Message is stored on the customer.
                    if (response.IsSuccess)
                        {
                        // The owner consumer the master reports must differ from the local
                        // customer. EnsureConsumer would otherwise write the sync flags onto the
                        // customer itself. The exception is recorded by the outer catch.
                        if (response.Consumer.ConsumerID == customer.Id)
                            throw new Exception($"Synchronizing repository {url} for {customer.Username} because the ConsumerIDs are the equal.");

                        //Sørg for at den som henter templates er med i customer-tabellen
                        EnsureConsumer(response.Consumer, url);

                        // Keyed by the local subscription id returned from EnsureSubscription. The
                        // delete step treats every local repository subscription missing from this
                        // dictionary as removed on the master.
                        var subscriptionDictionary = new Dictionary<Guid, SynchronizedSubscription>();
                        // Keyed by TemplatePdfID; a duplicate id in the response makes Add throw
                        // inside CreateSubscriptions.
                        var templatePdfDictionary = new Dictionary<Guid, TemplatePdf>();

                        // Works on the shared context db and does not save. Its rows reach the
                        // database only through db.SaveChanges further down.
                        CreateSystemProcessActionXsl(db, response);
                        // Errors here land in processingMessages instead of being thrown. A
                        // subscription not reached before such an error is missing from
                        // subscriptionDictionary, and the delete step below handles it like a
                        // subscription the master dropped.
                        CreateSubscriptions(response, url, templatePdfDictionary, customer, subscriptionDictionary, processingMessages);


                        // Any error while deleting is logged and rethrown. The outer catch then
                        // records it, and the pending changes in db, including actions, processes
                        // and XSL rows, are never saved.
                        try
                            {
                            //Excute deletes - find all the templateRepository-subscription
                            var templateSubscriptions = new Subscription().GetBySubscribedByConsumerID(customer.Id);

                            //verify i have not missed anything
                            var somethingDeleted = false;
                            // Each subscription this customer subscribes to is compared with the
                            // ids the master returned in this run.
                            foreach (var subscription in templateSubscriptions.Subscription)
                                {
                                if (!subscriptionDictionary.ContainsKey(subscription.SubscriptionID))
                                    {
                                    //find the template...
                                    var rowTemplate = new eDocumentTemplate().GetByEDocumentTemplateID(subscription.eDocumentTemplateID);
                                    // Only subscriptions whose template has a
                                    // TemplateRepositoryUrl are removed. EnsureTemplate sets that
                                    // value to the master's host, so locally created templates
                                    // keep their subscriptions.
                                    if (!rowTemplate.IsTemplateRepositoryUrlNull())
                                        {
                                        Log.Debug($"- Subscription deleted '{subscription.SubscriptionID}'");

                                        // Delete only marks the dataset row; the database delete
                                        // happens in the Update calls below.
                                        subscription.Delete();
                                        somethingDeleted = true;
                                        }
                                    }
                                }

                            // The dataset is written back only when at least one row was marked,
                            // so a run with nothing to delete makes no DAL writes.
                            if (somethingDeleted)
                                {
                                // The same dataset is passed to five DAL Update calls in this
                                // order, each through a different DAL class.
                                new Subscription().Update(templateSubscriptions);
                                new Xsl().Update(templateSubscriptions);
                                new DAL.DestinationSystem().Update(templateSubscriptions);
                                new Process().Update(templateSubscriptions);
                                new Action().Update(templateSubscriptions);
                                }
                            else
                                {
                                Log.Debug("Nothing to delete");
                                }
                            }
                        catch (Exception exc)
                            {
                            Log.Error(exc.Message, exc);
                            throw;
                            }

                        // Both run after the delete step, and each opens its own context and saves
                        // at once. Their changes stay even if the final db.SaveChanges fails.
                        UpdateResources(response);
                        UpdateTemplateNames(response);
                        // On failure the error text is kept and AvailableCultures is left
                        // unchanged.
                        if (!String.IsNullOrWhiteSpace(processingMessages.ToString()))
                            {
                            customer.TemplateSyncIsSuccess = false;
                            customer.TemplateSyncResultData = processingMessages.ToString();
                            }
                        else
                            {
                            // Without cultures from the master the customer falls back to "nb"
                            // alone.
                            if (response.CustomerData != null && !String.IsNullOrWhiteSpace(response.CustomerData.AvailableCultures))
                                customer.AvailableCultures = response.CustomerData.AvailableCultures;
                            else
                                customer.AvailableCultures = "nb";

                            customer.TemplateSyncIsSuccess = true;
                            customer.TemplateSyncResultData = "Sync OK";
                            }
                        // The only save of the shared context: it writes the customer's sync
                        // status together with everything CreateSystemProcessActionXsl tracked.
                        db.SaveChanges();
                        }
                    else
                        {
                        //hvis det er feil informerer vi konsumenten bak lisensnøkkelen
                        using (var dbNew = new PriroroContext())
                            {
                            // A new context is used, so the outer context's change to
                            // TemplateSyncOn is discarded. It is therefore set again here.
                            customer = dbNew.Customers.Single(c => c.Id == customerId);
                            customer.TemplateSyncOn = DateTime.Now;
                            customer.TemplateSyncIsSuccess = false;
                            customer.TemplateSyncResultData = response.Message;
                            dbNew.SaveChanges();
                            }
                        }
                    }
                catch (Exception e)
                    {
                    Log.Error(e.Message, e);

                    // A fresh context keeps the half-applied changes tracked by db from being
                    // saved together with the failure status.
                    using (var dbNew = new PriroroContext())
                        {
                        customer = dbNew.Customers.Single(c => c.Id == customerId);
                        customer.TemplateSyncOn = DateTime.Now;
                        customer.TemplateSyncIsSuccess = false;
                        // The innermost exception's message is stored. For example, an update
                        // error that wraps a database error records the database error's text.
                        while (e.InnerException != null)
                            e = e.InnerException;
                        customer.TemplateSyncResultData = e.Message;
                        dbNew.SaveChanges();
                        }
                    }
                }
            }

        /// <summary>
        /// Upserts resource cultures, categories, keys and values by Id in its own context. Local
        /// rows the master does not send are kept. Categories come before the keys that use them,
        /// and keys and cultures before the values.
        /// </summary>
        private static void UpdateResources(SynchronizeTemplateRepositoryResponse response)
            {
            using (var dbContext = new PriroroContext())
                {
                if (response.ResourceCultures != null)
                    {
                    foreach (var culture in response.ResourceCultures)
                        {
                        // FirstOrDefault queries the database and does not see rows added earlier
                        // in this loop. Two entries with the same Id in one response both get
                        // added, and the final SaveChanges then fails.
                        var target = dbContext.ResourceCulture.FirstOrDefault(c => c.Id == culture.Id);
                        if (target == null)
                            {
                            target = new Model.ResourceCulture
                                {
                                    Id = culture.Id,
                                    Value = culture.Value,
                                    Caption = culture.Caption
                                };
                            dbContext.ResourceCulture.Add(target);
                            }
                        else
                            {
                            target.Value = culture.Value;
                            target.Caption = culture.Caption;
                            }
                        }
                    }

                if (response.ResourceCategories != null)
                    {
                    foreach (var category in response.ResourceCategories)
                        {
                        var target = dbContext.ResourceCategory.FirstOrDefault(c => c.Id == category.Id);
                        if (target == null)
                            {
                            target = new Model.ResourceCategory
                                {
                                    Id = category.Id,
                                    Name = category.Name,
                                    Caption = category.Caption
                                };
                            dbContext.ResourceCategory.Add(target);
                            }
                        else
                            {
                            target.Name = category.Name;
                            target.Caption = category.Caption;
                            }
                        }
                    }

                if (response.ResourceKeys != null)
                    {
                    foreach (var key in response.ResourceKeys)
                        {
                        // Keys also carry CustomerId and ResourceCategoryId, and both are
                        // overwritten from the master on every run.
                        var target = dbContext.ResourceKey.FirstOrDefault(k => k.Id == key.Id);
                        if (target == null)
                            {
                            target = new Model.ResourceKey
                                {
                                    Id = key.Id,
                                    Key = key.Key,
                                    Description = key.Description,
                                    ResourceCategoryId = key.ResourceCategoryId,
                                    CustomerId = key.CustomerId
                                };
                            dbContext.ResourceKey.Add(target);
                            }
                        else
                            {
                            target.Key = key.Key;
                            target.Description = key.Description;
                            target.ResourceCategoryId = key.ResourceCategoryId;
                            target.CustomerId = key.CustomerId;
                            }
                        }
                    }

                if (response.ResourceValues != null)
                    {
                    foreach (var value in response.ResourceValues)
                        {
                        // Values are matched by Id alone; key, culture, customer and IsBaseValue
                        // are all replaced with the master's values.
                        var target = dbContext.ResourceValue.FirstOrDefault(v => v.Id == value.Id);
                        if (target == null)
                            {
                            target = new Model.ResourceValue
                                {
                                    Id = value.Id,
                                    ResourceKeyId = value.ResourceKeyId,
                                    Value = value.Value,
                                    CustomerId = value.CustomerId,
                                    ResourceCultureId = value.ResourceCultureId,
                                    IsBaseValue = value.IsBaseValue
                                };
                            dbContext.ResourceValue.Add(target);
                            }
                        else
                            {
                            target.ResourceKeyId = value.ResourceKeyId;
                            target.Value = value.Value;
                            target.CustomerId = value.CustomerId;
                            target.ResourceCultureId = value.ResourceCultureId;
                            target.IsBaseValue = value.IsBaseValue;
                            }
                        }
                    }
                // One save for all four tables; an error here goes to SynchronizeConsumer's outer
                // catch after the subscriptions have already been saved.
                dbContext.SaveChanges();
                }
            }

        /// <summary>
        /// Upserts localized template names in its own context; names missing from the response are
        /// kept.
        /// </summary>
        private static void UpdateTemplateNames(SynchronizeTemplateRepositoryResponse response)
            {
            using (var dbContext = new PriroroContext())
                {
                if (response.TemplateNames != null)
                    {
                    foreach (var name in response.TemplateNames)
                        {
                        // Names are matched by template and culture, not by Id. An existing row
                        // keeps its local Id and gets only the new Name; the master's Id is used
                        // only for new rows.
                        var target = dbContext.TemplateNames.FirstOrDefault(t => t.TemplateId == name.TemplateId && t.CultureCode == name.CultureCode);
                        if (target == null)
                            {
                            target = new Model.TemplateNames
                                {
                                    Id = name.Id,
                                    Name = name.Name,
                                    TemplateId = name.TemplateId,
                            CultureCode = name.CultureCode
                                };
                            dbContext.TemplateNames.Add(target);
                            }
                        else
                            {
                            target.Name = name.Name;
                            }
                        }
                    }
                // Saves even when TemplateNames is null; nothing is pending then.
                dbContext.SaveChanges();
                }
            }

        /// <summary>
        /// Applies the master's actions, processes, destination systems and XSL to the shared
        /// context without saving, then the link tables between them. Each null or empty array is
        /// logged and skipped.
        /// </summary>
        private static void CreateSystemProcessActionXsl(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
            {
            #region Action
            Log.Debug("--------------- ACTION ---------------------");
            if (response.Actions != null && response.Actions.Length > 0)
                {
                foreach (var actionWithResponseItems in response.Actions)
                    {
                    // EnsureAction throws when an ActionType or ResponseItemType is not present
                    // locally. That ends the sync through the outer catch.
                    EnsureAction(db, actionWithResponseItems, response.Consumer);
                    }
                }
            else
                {
                Log.Debug("! Actions not found in response");
                }
            #endregion

            #region Process
            Log.Debug("--------------- PROCESS --------------------");
            if (response.Processes != null && response.Processes.Length > 0)
                {
                foreach (var process in response.Processes)
                    {
                    EnsureProcess(db, process, response.Consumer);
                    }
                }
            else
                {
                Log.Debug("! Processes not found in response");
                }
            #endregion

            #region DestinationSystems
            Log.Debug("--------------- DESTINATIONSYSTEM ----------");
            if (response.DestinationSystems != null && response.DestinationSystems.Length > 0)
                {
                foreach (var destinationSystem in response.DestinationSystems)
                    {
                    EnsureDestinationSystem(db, destinationSystem, response.Consumer);
                    }
                }
            else
                {
                Log.Debug("! DestinationSystems not found in response");
                }
            #endregion

            #region Xsl
            Log.Debug("--------------- XSL ------------------------");
            if (response.Xsl != null && response.Xsl.Length > 0)
                {
                foreach (var xsl in response.Xsl)
                    {
                    // The response's subscriptions are passed along so EnsureXsl can link XSL to
                    // templates that CreateSubscriptions only creates later.
                    EnsureXsl(db, xsl, response.Consumer, response.Subscriptions);
                    }
                }
            else
                {
                Log.Debug("! Xsl not found in response");
                }
            #endregion
            //inline action on process
            EnsureActionOnProcess(db, response);

            //inline process on system
            EnsureProcessOnSystem(db, response);

            //inline xsl on system
            EnsureXslOnSystem(db, response);
            }

        /// <summary>
        /// Mirrors the master's XSL-to-destination-system links. Pairs present in the response are
        /// upserted; a local pair of one of the response's destination systems that is missing
        /// from the response is removed, and pairs of local or other sources' systems are kept.
        /// </summary>
        private static void EnsureXslOnSystem(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
            {
            // The response must contain this array; a null array throws here. The SingleOrDefault
            // lookup runs against the database and does not see links added earlier in this loop.
            foreach (var xslOnDestinationSystem in response.XslOnDestinationSystem)
                {
                var target = db.XslOnDestinationSystems.SingleOrDefault(x => x.DestinationSystemId == xslOnDestinationSystem.DestinationSystemId && x.XslId == xslOnDestinationSystem.XslId);
                if (target == null)
                    {
                    target = new Model.XslOnDestinationSystem();
                    db.XslOnDestinationSystems.Add(target);
                    }

                // AutoMapper copies the proxy values, including both key columns, onto the new or
                // tracked entity.
                AutoMapperSingleton.Mapper.Map(xslOnDestinationSystem, target);
                }

            // Example: the response lists system S1 and link (X1,S1); local links (X1,S1), (X2,S1)
            // and (X3,S2) exist. (X2,S1) is removed, and (X3,S2) stays because S2 is not in the
            // response.
            foreach (var xslOnDestinationSystem in db.XslOnDestinationSystems)
                {
                if (response.DestinationSystems != null && response.DestinationSystems.Any(d => d.Id == xslOnDestinationSystem.DestinationSystemId)
                    && response.XslOnDestinationSystem.Any(x => x.XslId == xslOnDestinationSystem.XslId && x.DestinationSystemId == xslOnDestinationSystem.DestinationSystemId) == false)
                    {
                    db.XslOnDestinationSystems.Remove(xslOnDestinationSystem);
                    }
                }
            }

        /// <summary>
        /// Upserts process-to-system links by the (system, process) pair. Unlike the XSL links,
        /// local pairs missing from the response are never removed here.
        /// </summary>
        private static void EnsureProcessOnSystem(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
            {
            foreach (var processOnSystem in response.ProcessOnSystem)
                {
                var processOnSystemTarget = db.ProcessesOnDestinationSystems.SingleOrDefault(x => x.DestinationSystemId == processOnSystem.DestinationSystemId && x.ProcessId == processOnSystem.ProcessId);
                if (processOnSystemTarget == null)
                    {
                    processOnSystemTarget = new Model.ProcessOnDestinationSystem();
                    db.ProcessesOnDestinationSystems.Add(processOnSystemTarget);
                    }

                AutoMapperSingleton.Mapper.Map(processOnSystem, processOnSystemTarget);
                }
            }

        /// <summary>
        /// Upserts action-to-process links by their Id and then sets both navigation properties
        /// from the mapped foreign keys.
        /// </summary>
        private static void EnsureActionOnProcess(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
            {
            foreach (var actionOnProcess in response.ActionOnProcess)
                {
                var dbActionOnProcess = db.ActionOnProcesses.SingleOrDefault(aop => aop.Id == actionOnProcess.Id);
                if (dbActionOnProcess == null)
                    {
                    dbActionOnProcess = new Model.ActionOnProcess();
                    db.ActionOnProcesses.Add(dbActionOnProcess);
                    }
                AutoMapperSingleton.Mapper.Map(actionOnProcess, dbActionOnProcess);
                // The lookups run against the database, not against processes or actions added
                // earlier in this context and still unsaved.
                dbActionOnProcess.Process = db.Processes.SingleOrDefault(p => p.Id == dbActionOnProcess.ProcessId);
                dbActionOnProcess.Action = db.Actions.SingleOrDefault(a => a.Id == dbActionOnProcess.ActionId);
                }
            }

        /// <summary>
        /// Upserts one XSL row, writes its binary to the file system at once and mirrors its
        /// template links. The file write happens before db is saved, so a later failure leaves the
        /// file without a saved row.
        /// </summary>
        private static void EnsureXsl(PriroroContext db, SynchronizedXsl xsl, Consumer responseConsumer, SynchronizedSubscription[] subscriptions)
            {
            var xslTarget = db.Xsl.SingleOrDefault(x => x.Id == xsl.Id);
            if (xslTarget == null)
                {
                xslTarget = new Model.Xsl();
                db.Xsl.Add(xslTarget);
                }

            AutoMapperSingleton.Mapper.Map(xsl, xslTarget);

            var buffer = xsl.Binary;
            // Uses the local entity's Id after mapping, which matches the master's XSL id because
            // rows are found by that Id.
            Xsl.SaveXslToFileSystem(xslTarget.Id, buffer);

            if (xsl.Templates != null)
                {
                foreach (var templateId in xsl.Templates)
                    {
                    // A link is added when the template exists locally or arrives with this
                    // response's subscriptions. Example: Templates [T1,T2,T3], with T1 in the
                    // database, T2 only in a subscription and T3 in neither, gives new links for
                    // T1 and T2 only.
                    if ((db.Templates.Any(t => t.Id == templateId) || subscriptions.Any(s => s.Template.TemplateID == templateId))
                        && !db.XslOnTemplates.Any(x => x.XslId == xsl.Id && x.TemplateId == templateId))
                        {
                        db.XslOnTemplates.Add(new XslOnTemplate { XslId = xsl.Id, TemplateId = templateId });
                        }
                    }

                // cleanup old xsl-on-templates
                var xslOnTemplates = db.XslOnTemplates.Where(x => x.XslId == xsl.Id);

                //a new context when reading def leaking context 
                using (var dbRead = new PriroroContext())
                    {
                    // xslOnTemplates queries saved rows only, so links added just above are not
                    // revisited. A stored link is dropped when the master no longer lists its
                    // template, or when dbRead finds no saved template row for it.
                    foreach (var xslOnTemplate in xslOnTemplates)
                        {
                        if (!xsl.Templates.Contains(xslOnTemplate.TemplateId))
                            db.XslOnTemplates.Remove(xslOnTemplate);
                        else if (!dbRead.Templates.Any(t => t.Id == xslOnTemplate.TemplateId))
                            db.XslOnTemplates.Remove(xslOnTemplate);
                        }
                    }
                }
            }

        /// <summary>
        /// Upserts a destination system by Id and copies every mapped field from the master.
        /// </summary>
        private static void EnsureDestinationSystem(PriroroContext db, ServerServiceProxy.DestinationSystem destinationSystem, Consumer responseConsumer)
            {
            var destinationSystemTarget = db.DestinationSystems.SingleOrDefault(p => p.Id == destinationSystem.Id);
            if (destinationSystemTarget == null)
                {
                destinationSystemTarget = new Model.DestinationSystem();
                db.DestinationSystems.Add(destinationSystemTarget);
                }

            AutoMapperSingleton.Mapper.Map(destinationSystem, destinationSystemTarget);
            }

        /// <summary>
        /// Upserts a process by Id and copies every mapped field from the master.
        /// </summary>
        private static void EnsureProcess(PriroroContext db, ServerServiceProxy.Process process, Consumer responseConsumer)
            {
            var processTarget = db.Processes.SingleOrDefault(p => p.Id == process.Id);
            if (processTarget == null)
                {
                processTarget = new Model.Process();
                db.Processes.Add(processTarget);
                }

            AutoMapperSingleton.Mapper.Map(process, processTarget);
            }

        /// <summary>
        /// Upserts an action by Id, checks that its action type exists locally, then mirrors its
        /// response item types. Rows are deleted first and upserted after.
        /// </summary>
        private static void EnsureAction(PriroroContext db, ServerServiceProxy.ActionWithResponseItems actionWithResponseItems, Consumer responseConsumer)
            {
            Model.Action dbAction = db.Actions.SingleOrDefault(a => a.Id == actionWithResponseItems.Action.Id);
            if (dbAction == null)
                {
                dbAction = new Model.Action();
                db.Actions.Add(dbAction);
                }
            AutoMapperSingleton.Mapper.Map(actionWithResponseItems.Action, dbAction);
            // Action types are not synchronized here; they must already exist in the local
            // database.
            Model.ActionType actionType = db.ActionTypes.SingleOrDefault(t => t.Id == dbAction.ActionTypeId);
            if (actionType == null)
                throw new Exception(string.Format("No ActionType for id {0}, {1}", dbAction.ActionTypeId, dbAction.Name));

            #region ResponseItemTypes

            IQueryable<Model.ResponseItemTypeOnAction> dbResponseItemTypes = db.ResponseItemTypeOnActions.Where(r => r.ActionId == actionWithResponseItems.Action.Id);
            // The List constructor throws on a null ResponseItemTypes array, so every action in
            // the response needs one, even an empty one.
            List<ServerServiceProxy.ResponseItemTypeOnAction> responseItemTypeList = new List<ServerServiceProxy.ResponseItemTypeOnAction>(actionWithResponseItems.ResponseItemTypes);

            // kryssjekker db fra proxy og avlmen items
            foreach (Model.ResponseItemTypeOnAction responseItemTypeDb in dbResponseItemTypes)
                {
                ServerServiceProxy.ResponseItemTypeOnAction tmp =
                    responseItemTypeList.FirstOrDefault(item => item.Id == responseItemTypeDb.Id);

                // Local rows for this action whose Id the master no longer sends are removed.
                if (tmp == null)
                    db.ResponseItemTypeOnActions.Remove(responseItemTypeDb);
                }

            // kryssjekker alle fra proxy og lager i db hvis det fattes
            foreach (var responseItemTypeProxy in responseItemTypeList)
                {
                // Only checks that the referenced ResponseItemType exists locally; AsNoTracking
                // keeps this read from being tracked by db.
                Model.ResponseItemType responseItemType =
                    db.ResponseItemTypes.AsNoTracking().SingleOrDefault(x => x.Id == responseItemTypeProxy.ResponseItemTypeId);
                if (responseItemType == null)
                    throw new Exception(String.Format("Unable to find responseItemType with id '{0}', action = '{1}'.", responseItemTypeProxy.ResponseItemTypeId, actionWithResponseItems.Action.Name));

                Model.ResponseItemTypeOnAction dbResponseItemTypeOnAction = null;

                //finn den i responseItemTypeOnAction pga å få med ID'en til proxy'en.
                dbResponseItemTypeOnAction = db.ResponseItemTypeOnActions.SingleOrDefault(i => i.Id == responseItemTypeProxy.Id);
                if (dbResponseItemTypeOnAction == null)
                    {
                    dbResponseItemTypeOnAction = new Model.ResponseItemTypeOnAction();
                    db.ResponseItemTypeOnActions.Add(dbResponseItemTypeOnAction);
                    }

                AutoMapperSingleton.Mapper.Map(responseItemTypeProxy, dbResponseItemTypeOnAction);
                }
            #endregion
            }

        /// <summary>
        /// This functions calls the remote master TemplateRepository and fetch the templates
        /// </summary>
        private static SynchronizeTemplateRepositoryResponse SendRequest(string url, Customer customer)
            {
            // Sends one synchronize request for the customer and returns the proxy's response
            // unchanged. Transport errors propagate to SynchronizeConsumer's catch.
            Log.Debug("========================================================================================");
            Log.Debug(string.Format("Synchronizing repository {0} for {1}", url, customer.Username));

            var request = new SynchronizeTemplateRepositoryRequest();
            request.Credentials = new Credentials();
            // The license key is sent as the username and the machine name as the password. A
            // customer without a key throws here; Synchronize filters those out.
            request.Credentials.Username = customer.LicenseKey.ToString();
            request.Credentials.Password = Environment.MachineName;
            // Each call gets a new random RequestID.
            request.RequestID = Guid.NewGuid().ToString();

            var proxy = new ServerServiceProxy.ServerService();
            proxy.Url = url;
            // The proxy timeout is in milliseconds, so a request may wait up to 200 seconds.
            proxy.Timeout = 200000;

            var response = proxy.SynchronizeTemplateRepository(request);
            return response;
            }

        /// <summary>
        /// Applies template PDFs, then each subscription and everything it needs. One try covers
        /// the whole loop: the first error stops the remaining subscriptions and is appended with
        /// its stack trace to processingMessages instead of being thrown.
        /// </summary>
        private static void CreateSubscriptions(SynchronizeTemplateRepositoryResponse response, string url, Dictionary<Guid, TemplatePdf> templatePdfDictionary, Customer customer, Dictionary<Guid, SynchronizedSubscription> subscriptionDictionary, StringBuilder processingMessages)
            {
            if (response.Subscriptions != null && response.Subscriptions.Length > 0)
                {
                try
                    {
                    Log.Debug("--------------- TEMPLATEPDF ----------------");
                    if (response.TemplatePdf != null && response.TemplatePdf.Length > 0)
                        {
                        foreach (var templatePdf in response.TemplatePdf)
                            {
                            // Add throws on a repeated TemplatePdfID, which ends this method
                            // through the catch below.
                            templatePdfDictionary.Add(templatePdf.TemplatePdfID, templatePdf);
                            EnsureTemplatePdf(templatePdf, response.Consumer);
                            }
                        }
                    else
                        {
                        Log.Debug("! TemplatePdf not found in response");
                        }

                    Log.Debug("--------------- SUBSCRIPTION ---------------");
                    foreach (var synchronizedSubscription in response.Subscriptions)
                        {
                        Log.Debug(string.Format("Processing subscription with template - subscriptionID: {0} - {1}",
                            synchronizedSubscription.Template.Name, synchronizedSubscription.SubscriptionID));
                        // EnsureCategory must come first: it can rewrite Template.CategoryID to a
                        // local category. EnsureTemplateOnCategory then links to that local id.
                        var templateCategoryID = EnsureCategory(synchronizedSubscription.Template, customer.Id);
                        // The template row must exist before its version, subscription and
                        // resources are written.
                        EnsureTemplate(synchronizedSubscription.Template, synchronizedSubscription, response.Consumer, url);
                        EnsureTemplateOnCategory(synchronizedSubscription.Template, customer.Id);
                        EnsureTemplateVersion(synchronizedSubscription.Template);
                        // EnsureSubscription may change synchronizedSubscription.SubscriptionID to
                        // the local id, so the key stored below matches the local row.
                        var subscriptionID = EnsureSubscription(synchronizedSubscription, customer, response.Consumer,
                            url, templateCategoryID);

                        subscriptionDictionary.Add(subscriptionID, synchronizedSubscription);
                        // Resource files are written only after the subscription is saved; an
                        // error here leaves the subscription saved but its id out of the
                        // dictionary.
                        EnsureResource(synchronizedSubscription);

                        Log.Debug("--------------------------------------------------");
                        } //end foreach subscription
                    }
                catch (Exception e)
                    {
                    Log.Error(e.Message, e);
                    processingMessages.AppendLine(e.Message);
                    processingMessages.AppendLine(e.StackTrace);
                    processingMessages.AppendLine("---");
                    }
                }
            else
                {
                Log.Debug("! Subscriptions not found in response");
                }
            }

        private static string GetAssemblyFileVersion()
            {
            var result = "0.0.0.0";

            try
                {
                AssemblyFileVersionAttribute[] aAttributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(
                    typeof(System.Reflection.AssemblyFileVersionAttribute), true) as AssemblyFileVersionAttribute[];

                if (aAttributes != null)
                    {
                    result = aAttributes[0].Version;
                    }
                }
            catch
                {
               }
            return result;
            }

        /// <summary>
        /// Finds the subscription by subscriber and template, not by Id, and creates it with fixed
        /// defaults when missing. An existing subscription is left as it is apart from an empty
        /// PropertyBag, and the local Id is returned.
        /// </summary>
        private static Guid EnsureSubscription(SynchronizedSubscription synchronizedSubscription, Customer subscribedByConsumer, Consumer ownerConsumer, string url, Guid categoryId)
            {
            using (PriroroContext db = new PriroroContext())
                {
                var subscription = db.Subscriptions.SingleOrDefault(s =>
                    s.SubscribedByCustomerId == subscribedByConsumer.Id && s.TemplateId == synchronizedSubscription.Template.TemplateID);

                bool isNew = false;
                if (subscription == null)
                    {
                    subscription = new Model.Subscription();
                    db.Subscriptions.Add(subscription);

                    subscription.CreatedOn = DateTime.Now;
                    // A new subscription takes the master's id; later runs may find it under
                    // another master id, which is handled in the else branch.
                    subscription.Id = synchronizedSubscription.SubscriptionID;
                    subscription.Comment = string.Format("Created from TemplateRepository '{0}'", url);
                    subscription.CreatedByCustomerId = ownerConsumer.ConsumerID;
                    subscription.TemplateId = synchronizedSubscription.Template.TemplateID;
                    subscription.PublisherIsActive = true;
                    // The publisher side starts active and the subscriber side inactive, with
                    // manual processing and required validation both ways.
                    subscription.SubscriberIsActive = false;
                    subscription.SubscribedByCustomerId = subscribedByConsumer.Id;
                    subscription.SignMode = 0;
                    subscription.SignObject = 1;
                    subscription.ProcessMode = ProcessModeType.Manual;
                    subscription.ForwardValidationMode = ValidationModeType.Required;
                    subscription.BackwardValidationMode = ValidationModeType.Required;
                    subscription.AvailableCultures = synchronizedSubscription.AvailableCultures ?? string.Empty;
                    // The subscriber's own destination system, if it has one, becomes the default
                    // target of the new subscription.
                    if (subscribedByConsumer.DestinationSystemId.HasValue)
                        subscription.DestinationSystemId = subscribedByConsumer.DestinationSystemId.Value;

                    isNew = true;
                    subscription.CategoryId = categoryId;

                    // SingleOrDefault throws if the customer has more than one default mail
                    // receipt.
                    Model.MailReceipt mailReceipt = db.MailReceipts.SingleOrDefault(m => m.CustomerId == subscribedByConsumer.Id && m.IsDefault);
                    if (mailReceipt != null)
                        {
                        subscription.MailReceiptId = mailReceipt.Id;
                        }
                    }
                else
                    {
                    //sometimes the subscriptionID is changed to a new, especially if remove and restore the subscription on the remote "server"
                    if (subscription.Id != synchronizedSubscription.SubscriptionID)
                        {
                        Log.DebugFormat(
                            "Discovered subscriptionID mismatch - subscription probably removed then re-created. Updating subscriptionID of remote subscription to match local subscriptionID - remote {0} ->  local {1}",
                            synchronizedSubscription.SubscriptionID, subscription.Id);
                        // The proxy object is changed in place so that CreateSubscriptions keys
                        // its dictionary with the local id. The delete step then keeps this
                        // subscription.
                        synchronizedSubscription.SubscriptionID = subscription.Id;
                        }
                    }

                // only update auto/propertybag at new subscription - or if auto/propertybag is empty or null
                if (isNew || string.IsNullOrEmpty(subscription.PropertyBag))
                    {
                    // A non-empty PropertyBag set locally is never overwritten by the master's.
                    subscription.PropertyBag = synchronizedSubscription.PropertyBag;
                    }

                db.SaveChanges();

                if (isNew)
                    {
                    Log.Debug(string.Format("+ Subscription created for template {0}", synchronizedSubscription.Template.Name));
                    }
                else
                    {
                    Log.Debug(string.Format("# Subscription updated for template {0}", synchronizedSubscription.Template.Name));
                    }

                return subscription.Id;
                }
            }


        /// <summary>
        /// Upserts a template PDF through the typed dataset DAL using the master's id. The name,
        /// binary and owning consumer are overwritten on every run.
        /// </summary>
        private static void EnsureTemplatePdf(TemplatePdf templatePdf, Consumer uploadedByConsumer)
            {
            eDocumentDataSet.MimelioBlankettRow mimeLioBlankettRow = new MimelioBlankett().GetByMimelioBlankettID(templatePdf.TemplatePdfID);
            bool isNew = false;
            // A missing row is created in a fresh dataset with constraints off. Only the required
            // columns are filled, and the other columns would otherwise fail constraint checks.
            if (mimeLioBlankettRow == null)
                {
                eDocumentDataSet dataSet = new eDocumentDataSet();
                dataSet.EnforceConstraints = false;
                mimeLioBlankettRow = dataSet.MimelioBlankett.NewMimelioBlankettRow();
                dataSet.MimelioBlankett.AddMimelioBlankettRow(mimeLioBlankettRow);
                mimeLioBlankettRow.CreatedOn = DateTime.Now;
                isNew = true;
                }

            mimeLioBlankettRow.Comment = string.Empty;
            mimeLioBlankettRow.ConsumerID = uploadedByConsumer.ConsumerID;
            mimeLioBlankettRow.MimelioBlankettID = templatePdf.TemplatePdfID;
            mimeLioBlankettRow.Name = templatePdf.Name;
            mimeLioBlankettRow.XftBinary = templatePdf.Binary;

            // The row's own dataset is saved: the one GetByMimelioBlankettID returned, or the one
            // just created.
            new MimelioBlankett().Update(mimeLioBlankettRow.Table.DataSet as eDocumentDataSet);

            if (isNew)
                {
                Log.Debug(string.Format("+ TemplatePdf created '{0}'", templatePdf.Name));
                }
            else
                {
                Log.Debug(string.Format("# TemplatePdf updated '{0}'", templatePdf.Name));
                }
            }

        /// <summary>
        /// Upserts the local template row by the master's TemplateID in its own context and saves
        /// at once. Every run marks it published and not deleted again.
        /// </summary>
        private static void EnsureTemplate(SynchronizedTemplate template, SynchronizedSubscription synchronizedSubscription, Consumer uploadedByConsumer, string url)
            {
            using (PriroroContext db = new PriroroContext())
                {
                var dbTemplate = db.Templates.SingleOrDefault(t => t.Id == template.TemplateID);
                bool isNew = false;
                if (dbTemplate == null)
                    {
                    dbTemplate = new Model.Template();
                    db.Templates.Add(dbTemplate);

                    // CreatedOn is also written back to the proxy object, which the other steps in
                    // this loop share.
                    dbTemplate.CreatedOn = template.CreatedOn = DateTime.Now;
                    isNew = true;
                    }

                dbTemplate.Comment = template.Commment;
                dbTemplate.Id = template.TemplateID;
                dbTemplate.IsPublished = true;
                dbTemplate.IsDeleted = false;
                dbTemplate.Name = template.Name;
                // Stores only the master's host. The delete step in SynchronizeConsumer uses this
                // value to tell repository templates from local ones.
                dbTemplate.TemplateRepositoryUrl = new Uri(url).Host;
                dbTemplate.CustomerId = uploadedByConsumer.ConsumerID;
                dbTemplate.FormId = template.FormID;
                dbTemplate.FriendlyPDFResponse = template.FriendlyPdfResponse;
                dbTemplate.FriendlyPDFPrint = template.FriendlyPdfPrint;
                dbTemplate.UpdateSavedToCurrentVersion = template.UpdateSavedToCurrentVersion;

                // Without a version in the response the previous CurrentVersionId stays.
                if (template.Version != null)
                    {
                    dbTemplate.CurrentVersionId = template.Version.VersionID;
                    }

                // Guid.Empty from the master means the template has no PDF, so any earlier link is
                // cleared.
                if (synchronizedSubscription.TemplatePdfID != Guid.Empty)
                    {
                    dbTemplate.PdfTemplateId = synchronizedSubscription.TemplatePdfID;
                    }
                else
                    {
                    dbTemplate.PdfTemplateId = null;
                    }

                db.SaveChanges();

                if (isNew)
                    {
                    Log.Debug(string.Format("+ Template created '{0}'", template.Name));
                    }
                else
                    {
                    Log.Debug(string.Format("# Template updated '{0}'", template.Name));
                    }
                }
            }

        /// <summary>
        /// Returns the local category id for the template's category and writes that id back into
        /// template.CategoryID. An existing category is only looked up and never modified; the
        /// "updated" log line does not mean fields changed.
        /// </summary>
        private static Guid EnsureCategory(SynchronizedTemplate template, Guid consumerID)
            {
            using (PriroroContext db = new PriroroContext())
                {
                //hent kategorien - hvis ikke finnes - forsøk å finne en med samme navn - hvis ikke finnes, lag en
                var category = db.Category.FirstOrDefault(c => c.Id == template.CategoryID) ?? db.Category.FirstOrDefault(c => c.Name == template.CategoryName || c.Code == template.CategoryName || c.Caption == template.CategoryName);

                bool isNew = false;
                if (category == null)
                    {
                    category = new Model.Category();
                    db.Category.Add(category);

                    // A new category keeps the master's id, and CategoryName fills Caption, Name
                    // and Code.
                    category.Id = template.CategoryID;
                    category.CreatedOn = DateTime.Now;
                    isNew = true;
                    category.Caption = template.CategoryName;
                    category.Name = template.CategoryName;
                    category.Code = template.CategoryName;
                    category.CustomerId = consumerID;
                    category.Description = template.CategoryDescription;
                    category.ImageUrl = string.Empty;
                    }
                else
                    {
                    template.CategoryID = category.Id; //repair the eDocumentTemplateCategoryID based on the local category - it might be a differnet local category
                    }

                db.SaveChanges();

                if (isNew)
                    {
                    Log.Debug(string.Format("+ Category created '{0}'", template.CategoryName));
                    }
                else
                    {
                    Log.Debug(string.Format("# Category updated '{0}'", template.CategoryName));
                    }

                return category.Id;
                }
            }

        /// <summary>
        /// Keeps exactly the category link for template.CategoryID. Links to other categories are
        /// deleted; a new link is added unless a row read already points to the right
        /// category.
        /// </summary>
        private static void EnsureTemplateOnCategory(SynchronizedTemplate template, Guid consumerID)
            {
            // Runs after EnsureCategory, so template.CategoryID is already the local id. Example:
            // rows for categories A and B with CategoryID B remove A and add nothing. With no
            // rows, one link to B is added.
            var templateOnCategory = new eDocumentTemplateOnEDocumentTemplateCategory().GetByEDocumentTemplateID(template.TemplateID);
            Guid localCategoryID = Guid.Empty;
            foreach (var row in templateOnCategory.eDocumentTemplateOnEDocumentTemplateCategory)
                {
                if (row.eDocumentTemplateCategoryID != template.CategoryID)
                    {
                    //delete wrong link
                    Log.Debug(string.Format("- TemplateOnCategory deleted: template '{0}', category '{1}'", template.Name, row.eDocumentTemplateCategoryID));
                    row.Delete();
                    }
                else
                    {
                    localCategoryID = row.eDocumentTemplateCategoryID;
                    Log.Debug("# TemplateOnCategory is up to date");
                    }
                }

            if (localCategoryID != template.CategoryID) // dont store the link over again if everything allredy is ok
                {
                //opprett linken...
                var newRow = templateOnCategory.eDocumentTemplateOnEDocumentTemplateCategory.NeweDocumentTemplateOnEDocumentTemplateCategoryRow();
                templateOnCategory.eDocumentTemplateOnEDocumentTemplateCategory.AddeDocumentTemplateOnEDocumentTemplateCategoryRow(newRow);
                newRow.Description = string.Empty;
                newRow.eDocumentTemplateCategoryID = template.CategoryID;
                newRow.eDocumentTemplateID = template.TemplateID;
                Log.Debug(string.Format("+ TemplateOnCategory created: template '{0}', category '{1}'", template.Name, template.CategoryName));
                }

            // A single Update writes both the deleted rows and any new row.
            new eDocumentTemplateOnEDocumentTemplateCategory().Update(templateOnCategory);
            }

        /// <summary>
        /// Inserts a template version the first time its VersionID is seen. An existing version row
        /// is never updated, even when the master's binary or comment changed.
        /// </summary>
        private static void EnsureTemplateVersion(SynchronizedTemplate template)
            {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            if (template.Version != null)
                {
                var versionRow = new eDocumentTemplateVersion().GetByEDocumentTemplateVersionID(template.Version.VersionID);
                if (versionRow == null)
                    {
                    versionRow = dataSet.eDocumentTemplateVersion.NeweDocumentTemplateVersionRow();
                    dataSet.eDocumentTemplateVersion.AddeDocumentTemplateVersionRow(versionRow);
                    versionRow.eDocumentTemplateVersionID = template.Version.VersionID;
                    versionRow.eDocumentTemplateID = template.TemplateID;
                    versionRow.CreatedOn = DateTime.Now;
                    // Guid.Empty leaves the new version without a version to merge with.
                    versionRow.MergeWithXftTemplateVersionID = Guid.Empty;
                    versionRow.Comment = template.Version.Comment;
                    versionRow.Version = template.Version.VersionNumber;
                    versionRow.Binary = template.Version.Binary;
                    versionRow.SignMode = 0;
                    versionRow.SignObject = 1;
                    new eDocumentTemplateVersion().Update(dataSet);
                    Log.Debug(string.Format("+ Version created: Template='{0}', Version='{1}'", template.Name, template.Version.VersionNumber));
                    }
                else
                    {
                    Log.Debug(string.Format("# Version is up to date for template '{0}'", template.Name));
                    }
                }
            else
                {
                Log.Debug(string.Format("! Version not found in resopnse for template '{0}'", template.Name));
                }
            }

        /// <summary>
        /// Writes each subscription resource as a .resx file named
        /// "&lt;ResourceFolder&gt;\&lt;TemplateID&gt;#&lt;VersionID&gt;_&lt;Culture&gt;.resx". For
        /// example, culture "nb" ends in "_nb.resx". Nothing is written when the template has no
        /// version, because the path needs the VersionID.
        /// </summary>
        private static void EnsureResource(SynchronizedSubscription subscription)
            {
            if (subscription.Resources != null && subscription.Template.Version != null)
                {
                foreach (var resource in subscription.Resources)
                    {
                    string resourceFileUrl = string.Format("{0}\\{1}#{2}_{3}.resx", ConfigurationSettings.Instance.ResourceFolder, subscription.Template.TemplateID, subscription.Template.Version.VersionID, resource.Culture);
                    Server.Model.Resource tmpResource = new Server.Model.Resource();
                    tmpResource.Culture = resource.Culture;
                    tmpResource.Binary = resource.Binary;
                    // The repository receives the category "DOCUMENT" and the template id together
                    // with the path and content.
                    new ResourceRepository().Persist(resourceFileUrl, tmpResource, "DOCUMENT", subscription.Template?.TemplateID);
                    Log.Debug(string.Format("+ Resource created: {0}", resourceFileUrl));
                    }
                }
            }

        /// <summary>
        /// Ensures the consumer exists in the local system, if not create it.
        /// </summary>
        /// <param name="consumer">the consumer who uploaded the XFT-template to the master</param>
        /// <param name="url">the url to the master for reference</param>
        private static void EnsureConsumer(Consumer consumer, string url)
            {
            using (PriroroContext db = new PriroroContext())
                {
                // The consumer is looked up by the master's ConsumerID, so the local row has the
                // same id as on the master.
                Customer dbConsumer = db.Customers.SingleOrDefault(c => c.Id == consumer.ConsumerID);
                if (dbConsumer == null)
                    {
                    var customer = new Customer();
                    db.Customers.Add(customer);

                    customer.Id = consumer.ConsumerID;
                    customer.CreatedOn = DateTime.Now;
                    customer.Comment = string.Format("Created because a template was retrived from template repository {0}", new Uri(url).Host);
                    customer.Address1 = string.Empty;
                    customer.Address2 = string.Empty;
                    customer.City = string.Empty;
                    customer.CreatedByCustomerId = consumer.ConsumerID;
                    customer.EmailAddress = string.Empty;
                    customer.Frontpage = string.Empty;
                    customer.InstallationTypeCode = 0;
                    customer.IsTest = false;
                    customer.Name = string.Format("{0} ({1})", consumer.Name, new Uri(url).Host);
                    // A new random password is generated; the master's password is not sent or
                    // stored.
                    customer.Password = Guid.NewGuid().ToString();
                    customer.Telefax = string.Empty;
                    customer.Telephone = string.Empty;
                    customer.Url = string.Empty;
                    // Username and name carry the master's host, so rows created from different
                    // masters can be told apart.
                    customer.Username = new Uri(url).Host;
                    customer.ImageUrl = string.Empty;
                    customer.Zip = string.Empty;
                    customer.IsTemplateSyncCustomer = true;
                    customer.IsSystemSourceCustomer = true;


                    Log.Debug(string.Format("+ Consumer created '{0}'", consumer.Name));
                    }
                else
                    {
                    // Existing rows get only these two flags; their name and other fields are not
                    // refreshed from the master.
                    dbConsumer.IsTemplateSyncCustomer = true; //be sure this is the right value event when database is not in sync with master
                    dbConsumer.IsSystemSourceCustomer = true; //be sure this is the right value event when database is not in sync with master

                    Log.Debug(string.Format("# Consumer up to date '{0}'", consumer.Name));
                    }

                db.SaveChanges();
                }
            }
        }
    }
