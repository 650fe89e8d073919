/*
 * Pulls a template repository snapshot from a master server for each licensed customer and copies
 * it into the local database and file stores. It does nothing in cloud mode. Synchronize loops
 * over customers, and SynchronizeConsumer sends one request through SendRequest. It then upserts
 * actions, processes, destination systems, XSL and their link tables in its own context. Next it
 * upserts the subscriptions with their categories, templates, versions and resource files, each
 * step in a short-lived context of its own. Finally it removes stale remote subscriptions, upserts
 * resources and template names, and records the outcome on the customer row. Errors gathered while
 * processing subscriptions block that removal and mark the sync as failed; any other exception is
 * caught and its innermost message stored through a fresh context.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Common.Logging;
using eDocument.Api.Common;
using eDocument.Core.Web;
using eDocument.DOM;
using eDocument.Model;
using eDocument.Server.ServerServiceProxy;
using Newtonsoft.Json.Linq;
using Quartz;

namespace eDocument.Server.BLL.AbstractionLayer
{
	using Action = eDocument.Model.Action;
	using Customer = eDocument.Server.ServerServiceProxy.Customer;
	using DestinationSystem = eDocument.Server.ServerServiceProxy.DestinationSystem;
	using Process = eDocument.Server.ServerServiceProxy.Process;
	using ProcessOnDestinationSystem = eDocument.Model.ProcessOnDestinationSystem;
	using ResponseItemType = eDocument.Model.ResponseItemType;
	using ResponseItemTypeOnAction = eDocument.Model.ResponseItemTypeOnAction;
	using Subscription = eDocument.Model.Subscription;
	using Template = eDocument.Model.Template;
	using XslOnDestinationSystem = eDocument.Model.XslOnDestinationSystem;

	/// <summary>
	/// Keeps no per-run state in fields: every run works through database contexts it opens itself,
	/// so one run's results reach the next only through the database and file stores.
	/// </summary>
	public sealed class SynchronizeTemplateRepositoryJob : IJob
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(SynchronizeTemplateRepositoryJob));

		private readonly IConfigurationSettings _configurationSettings;
		private readonly PdfRepository _pdfRepository;
		private readonly IResourceRepository _resourceRepository;
		private readonly XslRepository _xslRepositoryBll;
		private readonly ITemplateVersionRepository _templateVersionRepository;
		private readonly ITemplateRepository _templateRepository;
		/// <summary>
		/// Every Ensure method and both failure paths open a fresh context from this factory, so
		/// their SaveChanges calls commit independently of the context held by SynchronizeConsumer.
		/// </summary>
		private readonly IDbFactory _dbFactory;
		private readonly IScopedServiceLocator _serviceLocator;
		private readonly IClock _clock;

		/// <summary>
		/// Receives the concrete TemplateVersionRepository and TemplateRepository types but keeps
		/// them behind their interfaces; no argument is null-checked.
		/// </summary>
		public SynchronizeTemplateRepositoryJob(IConfigurationSettings configurationSettings, PdfRepository pdfRepository, IResourceRepository resourceRepository, XslRepository xslRepositoryBll, TemplateVersionRepository templateVersionRepository, TemplateRepository templateRepository, IDbFactory dbFactory, IScopedServiceLocator serviceLocator, IClock clock)
		{
			_configurationSettings = configurationSettings;
			_pdfRepository = pdfRepository;
			_resourceRepository = resourceRepository;
			_xslRepositoryBll = xslRepositoryBll;
			_templateVersionRepository = templateVersionRepository;
			_templateRepository = templateRepository;
			_dbFactory = dbFactory;
			_serviceLocator = serviceLocator;
			_clock = clock;
		}

		/// <summary>
		/// Runs the whole synchronization on the calling thread and returns an already completed
		/// task, so the job ends only after every customer has been handled; exceptions escaping
		/// Synchronize surface directly from Execute.
		/// </summary>
		public Task Execute(IJobExecutionContext context)
		{
			Synchronize();
			return Task.CompletedTask;
		}

		public void Synchronize()
		{
			Log.Debug("Synchronize() start");

			// In cloud mode the run ends here, before any database access.
			if (_configurationSettings.IsCloud)
			{
				Log.Debug("Not synchronizing templateRepository in cloud.");
				return;
			}

			using (var db = _dbFactory.CreateDbContext())
			{
				// Only customers holding a license key are synced, because SendRequest sends that
				// key as the user name; each customer is then handled in its own separate context
				// while this query is enumerated.
				var customers = db.Customers.Where(c => c.LicenseKey != null);
				foreach (var customer in customers)
					SynchronizeConsumer(customer.Id);
			}
		}

		public void SynchronizeConsumer(Guid customerId)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				// Single sits outside the try block, so an unknown customer id throws to the
				// caller instead of being recorded as a failed sync.
				var customer = db.Customers.Single(c => c.Id == customerId);

				// This timestamp is persisted only by a later SaveChanges on this context; the
				// failure paths re-read the customer in a fresh context and set it again.
				customer.TemplateSyncOn = _clock.Now;

				try
				{
					// The service path is appended to the configured master URL, and this URL also
					// identifies the repository: its host is stored on templates and used to name
					// the owning consumer.
					var url = _configurationSettings.MasterUrl;
					url += "/Services/ServerService.asmx";

					var response = SendRequest(url, customer);

					// The response may carry the owner id in either field; ConsumerID is copied
					// into Id when Id is empty, so the rest of the method reads Id only.
					if (response.Consumer.Id == Guid.Empty)
						response.Consumer.Id = response.Consumer.ConsumerID;
					if (response.Consumer.Id == Guid.Empty)
						throw new Exception("Neither Consumer.Id nor Consumer.ConsumerID specified.");

					// Collects errors from CreateSubscriptions; any content here blocks the
					// deletion of stale subscriptions below and marks the sync as failed.
					var processingMessages = new StringBuilder();

					// response er til et spesifikt Consumer og kommer fra en spesifikt TemplateRepository
					if (response.IsSuccess)
					{
						// A repository owned by the local customer itself is refused; the
						// exception is caught below and its message stored as the sync result.
						if (response.Consumer.Id == customer.Id)
						{
							throw new Exception(string.Format("Synchronizing repository {0} for {1} because the ConsumerIDs are the equal.", url, customer.Username));
						}

						//consumers som er registrert som mal-leverandørerer settes som systemSource hvis de ikke allerede er satt
						EnsureConsumer(response.Consumer, url);

						// Keyed by local subscription id, since EnsureSubscription returns the
						// local id, so the deletion step compares like with like even when the
						// remote id differs.
						var subscriptionDictionary = new System.Collections.Generic.Dictionary<Guid, SynchronizedSubscription>();
						var templatePdfDictionary = new System.Collections.Generic.Dictionary<Guid, TemplatePdf>();

						// Actions, processes, destination systems and XSL are tracked in this
						// method's context and written only by a later SaveChanges on it, either
						// at the deletion step or at the final status save.
						CreateSystemProcessActionXsl(db, response);
						// Runs after the reference data above and commits its own writes through
						// separate contexts, so those writes stay even if a later step fails.
						CreateSubscriptions(response, url, templatePdfDictionary, customer, subscriptionDictionary, processingMessages);

						//Delete local subscriptions that have been removed at the source, only when every subscription of the source was processed
						try
						{
							var modified = false;
							var subscriptions = db.Subscriptions.Where(s => s.SubscribedByCustomerId == customer.Id);
							foreach (var sub in subscriptions)
							{
								// Example: local subscriptions A, B and C exist for this customer
								// and the response yields A and B without errors, so C is removed
								// if its template came from a remote repository. If any
								// subscription failed, nothing is removed, because a missing entry
								// may only mean it was never reached.
								if (processingMessages.Length == 0 && !subscriptionDictionary.ContainsKey(sub.Id))
								{
									//If subscription was removed, then only remove the local subscription if it origains from a remote template repository
									var template = _templateRepository.GetByTemplateId(sub.TemplateId);
									// EnsureTemplate sets TemplateRepositoryUrl to the repository
									// host, so an empty value marks a locally authored template
									// whose subscriptions are kept.
									if (!string.IsNullOrWhiteSpace(template.TemplateRepositoryUrl))
									{
										Log.Debug($"- Subscription deleted '{sub.Id}'");
										db.Subscriptions.Remove(sub);
										modified = true;
									}
								}
							}
							// This SaveChanges also writes the pending reference data and the sync
							// timestamp tracked by this context, not only the deletions.
							if (modified) db.SaveChanges();
							else Log.Debug("Nothing to delete");
						}
						catch (Exception ex)
						{
							Log.Error(ex.Message, ex);
							// Rethrown to the outer handler, which records the innermost message
							// on the customer.
							throw;
						}

						// Resources and template names are written through their own contexts, so
						// they are committed even if the final status save below fails.
						UpdateResources(response);
						UpdateTemplateNames(response);

						if (!string.IsNullOrWhiteSpace(processingMessages.ToString()))
						{
							customer.TemplateSyncIsSuccess = false;
							customer.TemplateSyncResultData = processingMessages.ToString();
						}
						else
						{
							// The customer's available cultures follow the repository only after a
							// fully successful sync; an empty or missing value falls back to "nb".
							if (response.CustomerData != null && !string.IsNullOrWhiteSpace(response.CustomerData.AvailableCultures))
								customer.AvailableCultures = response.CustomerData.AvailableCultures;
							else
								customer.AvailableCultures = "nb";
							customer.TemplateSyncIsSuccess = true;
							customer.TemplateSyncResultData = "Sync OK";
						}
						// Commits the status fields together with any reference data still pending
						// in this context.
						db.SaveChanges();

					}
					else
					{
						// A fresh context records the failure, so nothing else pending in the
						// outer context is written alongside it.
						using (var dbError = _dbFactory.CreateDbContext())
						{
							customer = dbError.Customers.Single(c => c.Id == customerId);
							customer.TemplateSyncOn = _clock.Now;
							customer.TemplateSyncIsSuccess = false;
							customer.TemplateSyncResultData = response.Message;

							dbError.SaveChanges();
						}
					}
				}
				catch (Exception ex)
				{
					Log.Error(ex.Message, ex);
					// A fresh context is used so that partly applied changes tracked by the outer
					// context are discarded and only the failure status is saved.
					using (var dbError = _dbFactory.CreateDbContext())
					{
						customer = dbError.Customers.Single(c => c.Id == customerId);
						customer.TemplateSyncOn = _clock.Now;
						customer.TemplateSyncIsSuccess = false;
						// Walks to the deepest inner exception: for an exception wrapping one that
						// wraps a third, the third's message is stored.
						while (ex.InnerException != null)
						{
							ex = ex.InnerException;
						}
						customer.TemplateSyncResultData = ex.Message;
						dbError.SaveChanges();
					}
				}
			}
		}

		/// <summary>
		/// Upserts cultures, categories, keys and values by Id and copies every field onto existing
		/// rows. A null list is skipped, rows missing from the response are never deleted, and all
		/// changes are saved once at the end.
		/// </summary>
		private void UpdateResources(SynchronizeTemplateRepositoryResponse response)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				if (response.ResourceCultures != null)
				{
					foreach (var culture in response.ResourceCultures)
					{
						var item = db.ResourceCulture.FirstOrDefault(c => c.Id == culture.Id);

						if (item == null)
						{
							item = new eDocument.Model.ResourceCulture { Id = culture.Id, Value = culture.Value, Caption = culture.Caption };
							db.ResourceCulture.Add(item);
						}
						else
						{
							item.Value = culture.Value;
							item.Caption = culture.Caption;
						}
					}
				}

				if (response.ResourceCategories != null)
				{
					foreach (var category in response.ResourceCategories)
					{
						var item = db.ResourceCategory.FirstOrDefault(c => c.Id == category.Id);
						if (item == null)
						{
							item = new eDocument.Model.ResourceCategory { Id = category.Id, Name = category.Name, Caption = category.Caption };
							db.ResourceCategory.Add(item);
						}
						else
						{
							item.Name = category.Name;
							item.Caption = category.Caption;
						}
					}
				}

				if (response.ResourceKeys != null)
				{
					foreach (var key in response.ResourceKeys)
					{
						var item = db.ResourceKey.FirstOrDefault(k => k.Id == key.Id);
						if (item == null)
						{
							item = new eDocument.Model.ResourceKey { Id = key.Id, Key = key.Key, Description = key.Description, ResourceCategoryId = key.ResourceCategoryId, CustomerId = key.CustomerId };
							db.ResourceKey.Add(item);
						}
						else
						{
							item.Key = key.Key;
							item.Description = key.Description;
							item.ResourceCategoryId = key.ResourceCategoryId;
							item.CustomerId = key.CustomerId;
						}
					}
				}

				if (response.ResourceValues != null)
				{
					foreach (var value in response.ResourceValues)
					{
						var item = db.ResourceValue.FirstOrDefault(v => v.Id == value.Id);
						if (item == null)
						{
							item = new eDocument.Model.ResourceValue { Id = value.Id, ResourceKeyId = value.ResourceKeyId, Value = value.Value, CustomerId = value.CustomerId, ResourceCultureId = value.ResourceCultureId, IsBaseValue = value.IsBaseValue };
							db.ResourceValue.Add(item);
						}
						else
						{
							item.ResourceKeyId = value.ResourceKeyId;
							item.Value = value.Value;
							item.CustomerId = value.CustomerId;
							item.ResourceCultureId = value.ResourceCultureId;
							item.IsBaseValue = value.IsBaseValue;
						}
					}
				}

				db.SaveChanges();
			}
		}

		/// <summary>
		/// Upserts localized template names in a directly constructed context, matching on the
		/// TemplateId and CultureCode pair rather than Id. The incoming Id is used only on insert,
		/// and existing rows get only their Name updated.
		/// </summary>
		private static void UpdateTemplateNames(SynchronizeTemplateRepositoryResponse response)
		{
			using (var db = new PriroroContext())
			{
				if (response.TemplateNames != null)
				{
					foreach (var name in response.TemplateNames)
					{
						var item = db.TemplateNames.FirstOrDefault(t => t.TemplateId == name.TemplateId && t.CultureCode == name.CultureCode);
						if (item == null)
						{
							item = new eDocument.Model.TemplateNames { Id = name.Id, Name = name.Name, TemplateId = name.TemplateId, CultureCode = name.CultureCode };
							db.TemplateNames.Add(item);
						}
						else
						{
							item.Name = name.Name;
						}
					}
				}
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Each list is processed only when non-null and non-empty; the Ensure helpers add or
		/// modify tracked entities without calling SaveChanges on this context, leaving persistence
		/// to the caller.
		/// </summary>
		private void CreateSystemProcessActionXsl(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
		{
			Log.Debug("--------------- ACTION ---------------------");
			if (response.Actions != null && response.Actions.Length > 0)
			{
				foreach (var actionItems in response.Actions)
				{
					EnsureAction(db, actionItems, response.Consumer);
				}
			}
			else
				Log.Debug("! Actions not found in response");

			Log.Debug("--------------- PROCESS --------------------");
			if (response.Processes != null && response.Processes.Length > 0)
			{
				foreach (var process in response.Processes)
					EnsureProcess(db, process, response.Consumer);
			}
			else
				Log.Debug("! Processes not found in response");

			Log.Debug("--------------- DESTINATIONSYSTEM ----------");
			if (response.DestinationSystems != null && response.DestinationSystems.Length > 0)
			{
				foreach (var destinationSystem in response.DestinationSystems)
					EnsureDestinationSystem(db, destinationSystem, response.Consumer);
			}
			else
				Log.Debug("! DestinationSystems not found in response");

			Log.Debug("--------------- XSL ------------------------");
			if (response.Xsl != null && response.Xsl.Length > 0)
			{
				foreach (var xsl in response.Xsl)
				{
					EnsureXsl(db, xsl, response.Consumer, response.Subscriptions);
				}
			}
			else
				Log.Debug("! Xsl not found in response");

			// The link tables come last, after the entities they join. Their response lists are
			// enumerated without a null check, so the response must carry them even when they are
			// empty.
			EnsureActionOnProcess(db, response);
			EnsureProcessOnSystem(db, response);
			EnsureXslOnSystem(db, response);
		}

		/// <summary>
		/// Upserts XSL-to-destination-system links by their composite key and copies the proxy
		/// fields through AutoMapper.
		/// </summary>
		private static void EnsureXslOnSystem(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
		{
			foreach (var xslOnDestinationSystem in response.XslOnDestinationSystem)
			{
				var xslOnDestinationSystemDb = db.XslOnDestinationSystems.SingleOrDefault(x => x.DestinationSystemId == xslOnDestinationSystem.DestinationSystemId && x.XslId == xslOnDestinationSystem.XslId);
				if (xslOnDestinationSystemDb == null)
				{
					xslOnDestinationSystemDb = new XslOnDestinationSystem();
					db.XslOnDestinationSystems.Add(xslOnDestinationSystemDb);
				}
				AutoMapperSingleton.Mapper.Map(xslOnDestinationSystem, xslOnDestinationSystemDb);
			}

			// Only links of this repository's destination systems (the response holds all of theirs) are removed; local and other sources' links stay
			foreach (var xslOnDestinationSystem in db.XslOnDestinationSystems)
			{
				// Example: the response lists destination system D with the single link (X1, D),
				// so a local (X2, D) link is removed, while links to a system absent from the
				// response are left alone.
				if (response.DestinationSystems != null && response.DestinationSystems.Any(d => d.Id == xslOnDestinationSystem.DestinationSystemId)
					&& !response.XslOnDestinationSystem.Any(x => x.XslId == xslOnDestinationSystem.XslId && x.DestinationSystemId == xslOnDestinationSystem.DestinationSystemId))
				{
					db.XslOnDestinationSystems.Remove(xslOnDestinationSystem);
				}
			}
		}

		/// <summary>
		/// Only adds or updates process-to-system links by the DestinationSystemId and ProcessId
		/// pair; unlike the XSL links, none are removed.
		/// </summary>
		private static void EnsureProcessOnSystem(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
		{
			foreach (var processOnSystem in response.ProcessOnSystem)
			{
				var processOnSystemDb = db.ProcessesOnDestinationSystems.SingleOrDefault(x => x.DestinationSystemId == processOnSystem.DestinationSystemId && x.ProcessId == processOnSystem.ProcessId);
				if (processOnSystemDb == null)
				{
					processOnSystemDb = new ProcessOnDestinationSystem();
					db.ProcessesOnDestinationSystems.Add(processOnSystemDb);
				}
				AutoMapperSingleton.Mapper.Map(processOnSystem, processOnSystemDb);
			}
		}

		/// <summary>
		/// Matches links by Id and, after mapping, sets the Process and Action navigation
		/// properties by querying for the mapped ids, leaving them null when no row is found.
		/// </summary>
		private static void EnsureActionOnProcess(PriroroContext db, SynchronizeTemplateRepositoryResponse response)
		{
			foreach (var actionOnProcess in response.ActionOnProcess)
			{
				var dbActionOnProcess = db.ActionOnProcesses.SingleOrDefault(aop => aop.Id == actionOnProcess.Id);
				if (dbActionOnProcess == null)
				{
					dbActionOnProcess = new eDocument.Model.ActionOnProcess();
					db.ActionOnProcesses.Add(dbActionOnProcess);
				}

				AutoMapperSingleton.Mapper.Map(actionOnProcess, dbActionOnProcess);

				dbActionOnProcess.Process = db.Processes.SingleOrDefault(p => p.Id == dbActionOnProcess.ProcessId);
				dbActionOnProcess.Action = db.Actions.SingleOrDefault(a => a.Id == dbActionOnProcess.ActionId);
			}
		}

		/// <summary>
		/// Upserts the XSL row, writes its binary to the file system through the XSL repository,
		/// then reconciles its template links when the response lists templates. A null Templates
		/// list leaves the existing links untouched.
		/// </summary>
		private void EnsureXsl(PriroroContext db, SynchronizedXsl xsl, Customer responseConsumer, SynchronizedSubscription[] subscriptions)
		{
			var xslDb = db.Xsl.SingleOrDefault(x => x.Id == xsl.Id);
			if (xslDb == null)
			{
				xslDb = new eDocument.Model.Xsl();
				db.Xsl.Add(xslDb);
			}

			AutoMapperSingleton.Mapper.Map(xsl, xslDb);
			_xslRepositoryBll.SaveXslToFileSystem(xslDb.Id, xsl.Binary);

			if (xsl.Templates != null)
			{
				foreach (var templateId in xsl.Templates)
				{
					// A link is added when the template exists locally or is about to arrive with
					// a subscription, because templates are created later in CreateSubscriptions.
					// It is added only when no such link is already stored.
					if ((db.Templates.Any(t => t.Id == templateId) || subscriptions.Any(s => s.Template.TemplateID == templateId)) && !db.XslOnTemplates.Any(x => x.XslId == xsl.Id && x.TemplateId == templateId))
					{
						db.XslOnTemplates.Add(new XslOnTemplate { XslId = xsl.Id, TemplateId = templateId });
					}
				}

				// This query returns stored links only, so links added just above are not
				// revisited.
				var xslOnTemplates = db.XslOnTemplates.Where(x => x.XslId == xsl.Id);
				using (var dbCheck = _dbFactory.CreateDbContext())
				{
					foreach (var xslOnTemplate in xslOnTemplates)
					{
						// A stored link is dropped when its template is no longer listed, or when
						// the template row is not found through a separate context, which sees
						// only committed rows.
						if (!xsl.Templates.Contains(xslOnTemplate.TemplateId))
							db.XslOnTemplates.Remove(xslOnTemplate);
						else if (!dbCheck.Templates.Any(t => t.Id == xslOnTemplate.TemplateId))
							db.XslOnTemplates.Remove(xslOnTemplate);
					}
				}
			}
		}
		/// <summary>
		/// Upserts by Id and copies every mapped field from the proxy onto the tracked entity.
		/// </summary>
		private static void EnsureDestinationSystem(PriroroContext db, DestinationSystem destinationSystem, Customer responseConsumer)
		{
			var destinationSystemDb = db.DestinationSystems.SingleOrDefault(p => p.Id == destinationSystem.Id);
			if (destinationSystemDb == null)
			{
				destinationSystemDb = new eDocument.Model.DestinationSystem();
				db.DestinationSystems.Add(destinationSystemDb);
			}
			AutoMapperSingleton.Mapper.Map(destinationSystem, destinationSystemDb);
		}

		/// <summary>
		/// Upserts by Id; when the proxy's CustomerId is empty it is filled from ConsumerId before
		/// mapping, the same fallback used for the response's consumer.
		/// </summary>
		private static void EnsureProcess(PriroroContext db, Process process, Customer responseConsumer)
		{
			var processDb = db.Processes.SingleOrDefault(p => p.Id == process.Id);
			if (processDb == null)
			{
				processDb = new eDocument.Model.Process();
				db.Processes.Add(processDb);
			}

			if (process.CustomerId == Guid.Empty)
				process.CustomerId = process.ConsumerId;
			AutoMapperSingleton.Mapper.Map(process, processDb);
		}

		/// <summary>
		/// Upserts the action, requires its ActionType to exist locally, then makes the action's
		/// response-item links match the response. Stored links absent from the response are
		/// removed and each listed one is upserted. Any exception here propagates out of
		/// CreateSystemProcessActionXsl and fails the whole customer sync.
		/// </summary>
		private static void EnsureAction(PriroroContext db, ServerServiceProxy.ActionWithResponseItems actionWithResponseItems, Customer responseConsumer)
		{
			var dbAction = db.Actions.SingleOrDefault(a => a.Id == actionWithResponseItems.Action.Id);
			if (dbAction == null)
			{
				dbAction = new Action();
				db.Actions.Add(dbAction);
			}

			AutoMapperSingleton.Mapper.Map(actionWithResponseItems.Action, dbAction);

			// This job never creates action types, so an unknown ActionTypeId aborts the sync with
			// this message.
			var actionType = db.ActionTypes.SingleOrDefault(t => t.Id == dbAction.ActionTypeId);
			if (actionType == null)
				throw new Exception(string.Format("No ActionType for id {0}, {1}", dbAction.ActionTypeId, dbAction.Name));

			var dbResponseItemTypeOnActions = db.ResponseItemTypeOnActions.Where(r => r.ActionId == actionWithResponseItems.Action.Id);
			// Copies the proxy array into a new list; the List constructor throws
			// ArgumentNullException when ResponseItemTypes is null.
			var remainingResponseItemTypes = new System.Collections.Generic.List<Server.ServerServiceProxy.ResponseItemTypeOnAction>(actionWithResponseItems.ResponseItemTypes);
			foreach (var responseItemTypeDb in dbResponseItemTypeOnActions)
			{
				if (remainingResponseItemTypes.FirstOrDefault(item => item.Id == responseItemTypeDb.Id) == null)
				{
					db.ResponseItemTypeOnActions.Remove(responseItemTypeDb);
				}
			}

			foreach (var responseItemTypeProxy in remainingResponseItemTypes)
			{
				// The referenced response item type must already exist; AsNoTracking keeps this
				// existence check from adding it to the tracked entities.
				if (db.ResponseItemTypes.AsNoTracking().SingleOrDefault(x => x.Id == responseItemTypeProxy.ResponseItemTypeId) == null)
					throw new Exception(string.Format("Unable to find responseItemType with id '{0}', action = '{1}'.", responseItemTypeProxy.ResponseItemTypeId, actionWithResponseItems.Action.Name));

				ResponseItemTypeOnAction responseItemTypeDb = db.ResponseItemTypeOnActions.SingleOrDefault(i => i.Id == responseItemTypeProxy.Id);
				if (responseItemTypeDb == null)
				{
					responseItemTypeDb = new ResponseItemTypeOnAction();
					db.ResponseItemTypeOnActions.Add(responseItemTypeDb);
				}

				AutoMapperSingleton.Mapper.Map(responseItemTypeProxy, responseItemTypeDb);
			}
		}

		/// <summary>
		/// Builds the request with the customer's license key as user name, the local machine name
		/// as password and a fresh request id. It calls the repository with a 200000 ms timeout,
		/// which is 200 seconds.
		/// </summary>
		private static SynchronizeTemplateRepositoryResponse SendRequest(string url, eDocument.Model.Customer customer)
		{
			Log.Debug("========================================================================================");
			Log.Debug(string.Format("Synchronizing repository {0} for {1}", url, customer.Username));

			var request = new SynchronizeTemplateRepositoryRequest
				{
					Credentials = new Credentials
					{
						Username = customer.LicenseKey.ToString(),
						Password = Environment.MachineName
					},
					RequestID = Guid.NewGuid().ToString()
				};

			var server = new ServerServiceProxy.ServerService
				{
					Url = url,
					Timeout = 200000
				};

			var response = server.SynchronizeTemplateRepository(request);

			return response;
		}

		/// <summary>
		/// Upserts the PDFs and then every subscription with its category, template, category link,
		/// version and resource files, filling both dictionaries and writing errors into
		/// processingMessages instead of throwing. One try wraps the whole loop, so the first
		/// failure stops the remaining subscriptions and is recorded with its stack trace.
		/// </summary>
		private void CreateSubscriptions(SynchronizeTemplateRepositoryResponse response, string url, System.Collections.Generic.Dictionary<Guid, TemplatePdf> templatePdfDictionary, eDocument.Model.Customer customer, System.Collections.Generic.Dictionary<Guid, SynchronizedSubscription> subscriptionDictionary, StringBuilder processingMessages)
		{
			// Hent Subscription response fra tjeneste
			if (response.Subscriptions != null && response.Subscriptions.Length > 0)
			{
				try
				{
					Log.Debug("--------------- TEMPLATEPDF ----------------");
					if (response.TemplatePdf != null && response.TemplatePdf.Length > 0)
					{
						foreach (var templatePdf in response.TemplatePdf)
						{
							// Dictionary.Add throws on a repeated TemplatePdfID, and the catch
							// below turns that into a processing message.
							templatePdfDictionary.Add(templatePdf.TemplatePdfID, templatePdf);
							EnsureTemplatePdf(templatePdf, response.Consumer);
						}
					}
					else
						Log.Debug("! TemplatePdf not found in response");

					Log.Debug("--------------- SUBSCRIPTION ---------------");
					foreach (var synchronizedSubscription in response.Subscriptions)
					{
						Log.Debug($"Processing subscription with template - subscriptionID: {synchronizedSubscription.Template.Name} - {synchronizedSubscription.SubscriptionID}");

						// Must come first: EnsureCategory may redirect template.CategoryID to an
						// existing local category, and EnsureTemplateOnCategory then links to that
						// id.
						var categoryId = EnsureCategory(synchronizedSubscription.Template, customer.Id);
						var template = EnsureTemplate(synchronizedSubscription.Template, synchronizedSubscription, response.Consumer, url);
						EnsureTemplateOnCategory(synchronizedSubscription.Template, customer.Id);
						// Runs after EnsureTemplate because the version setup hooks receive the
						// local template row.
						EnsureTemplateVersion(synchronizedSubscription.Template, template);

						var subscriptionID = EnsureSubscription(synchronizedSubscription, customer, response.Consumer, url, categoryId);
						// A second subscription resolving to the same local id makes Add throw,
						// which stops the loop.
						subscriptionDictionary.Add(subscriptionID, synchronizedSubscription);
						EnsureResource(synchronizedSubscription);


						Log.Debug("--------------------------------------------------");
					}
				}
				catch (Exception ex)
				{
					Log.Error(ex.Message, ex);
					processingMessages.AppendLine(ex.Message);
					processingMessages.AppendLine(ex.StackTrace);
					processingMessages.AppendLine("---");
				}
			}
			else
				Log.Debug("! Subscriptions not found in response");
		}

		private static string GetAssemblyFileVersion()
		{
			var version = "0.0.0.0";
			try
			{
				var atts = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyFileVersionAttribute), true) as AssemblyFileVersionAttribute[];
				if (atts != null)
				{
					version = atts[0].Version;
				}
			}
			catch
			{
				//Empty
			}
			return version;
		}

		/// <summary>
		/// Looks up the subscription by subscriber and template, not by id. A new one gets the
		/// remote id, the publisher as creator, and the subscriber's destination system and default
		/// mail receipt when present. It starts inactive for the subscriber, in manual mode, with
		/// both validations required. The method returns the local id.
		/// </summary>
		private Guid EnsureSubscription(
			SynchronizedSubscription synchronizedSubscription, eDocument.Model.Customer subscribedByConsumer, Customer ownerConsumer, string url, Guid categoryId)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var subscription = db.Subscriptions.SingleOrDefault(s => s.SubscribedByCustomerId == subscribedByConsumer.Id && s.TemplateId == synchronizedSubscription.Template.TemplateID);
				var isNew = false;

				if (subscription == null)
				{
					subscription = new Subscription();
					db.Subscriptions.Add(subscription);
					subscription.CreatedOn = _clock.Now;
					subscription.Id = synchronizedSubscription.SubscriptionID;
					subscription.Comment = $"Created from TemplateRepository '{url}'";
					subscription.CreatedByCustomerId = ownerConsumer.Id;
					subscription.TemplateId = synchronizedSubscription.Template.TemplateID;
					subscription.PublisherIsActive = true;
					subscription.SubscriberIsActive = false;
					subscription.SubscribedByCustomerId = subscribedByConsumer.Id;
					subscription.ProcessMode = ProcessModeType.Manual;
					subscription.ForwardValidationMode = ValidationModeType.Required;
					subscription.BackwardValidationMode = ValidationModeType.Required;
					subscription.AvailableCultures = synchronizedSubscription.AvailableCultures ?? string.Empty;
					if (subscribedByConsumer.DestinationSystemId != null)
						subscription.DestinationSystemId = subscribedByConsumer.DestinationSystemId.Value;

					isNew = true;
					subscription.CategoryId = categoryId;

					// SingleOrDefault throws when the customer has more than one default receipt,
					// and that error stops the subscription loop.
					var mailReceipt = db.MailReceipts.SingleOrDefault(m => m.CustomerId == subscribedByConsumer.Id && m.IsDefault);
					if (mailReceipt != null)
					{
						subscription.MailReceiptId = mailReceipt.Id;
					}
				}
				else
				{
					// Example: remote id R and a local row L for the same template; the in-memory
					// remote subscription is rewritten to L and L is returned, so the
					// stale-subscription check keeps the local row.
					if (subscription.Id != synchronizedSubscription.SubscriptionID)
					{
						Log.DebugFormat("Discovered subscriptionID mismatch - subscription probably removed then re-created. Updating subscriptionID of remote subscription to match local subscriptionID - remote {0} ->  local {1}", synchronizedSubscription.SubscriptionID, subscription.Id);
						synchronizedSubscription.SubscriptionID = subscription.Id;
					}

				}

				// The property bag is copied only into new subscriptions or empty local ones, so
				// local edits survive later syncs.
				if (isNew || string.IsNullOrEmpty(subscription.PropertyBag))
				{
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
		/// Upserts the PDF template row owned by the uploading consumer, resetting Comment to empty
		/// on every sync. The row is saved before the binary is written through the PDF repository.
		/// </summary>
		private void EnsureTemplatePdf(TemplatePdf templatePdf, Customer uploadedByConsumer)
		{
			using (var db = _dbFactory.CreateDbContext())
			{

				var pdfTemplate = db.PdfTemplates.SingleOrDefault(x => x.Id == templatePdf.TemplatePdfID);
				var isNew = false;

				if (pdfTemplate == null)
				{
					pdfTemplate = new PdfTemplate();
					db.PdfTemplates.Add(pdfTemplate);
					pdfTemplate.CreatedOn = _clock.Now;
					isNew = true;
				}

				pdfTemplate.Comment = string.Empty;
				pdfTemplate.CustomerId = uploadedByConsumer.Id;
				pdfTemplate.Id = templatePdf.TemplatePdfID;
				pdfTemplate.Name = templatePdf.Name;

				db.SaveChanges();
				_pdfRepository.SavePdfBinary(pdfTemplate.Id, templatePdf.Binary);

				if (isNew)
				{
					Log.Debug(string.Format("+ TemplatePdf created '{0}'", templatePdf.Name));
				}
				else
				{
					Log.Debug(string.Format("# TemplatePdf updated '{0}'", templatePdf.Name));
				}
			}
		}

		/// <summary>
		/// Upserts the template and always marks it published and not deleted, so a locally deleted
		/// template reappears on the next sync. Returns the entity tracked by a context that is
		/// disposed on return.
		/// </summary>
		private Template EnsureTemplate(SynchronizedTemplate template, SynchronizedSubscription synchronizedSubscription, Customer uploadedByConsumer, string url)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var templateFromDb = db.Templates.SingleOrDefault(t => t.Id == template.TemplateID);
				var isNew = false;

				if (templateFromDb == null)
				{
					templateFromDb = new Template();
					db.Templates.Add(templateFromDb);
					// The creation time is written to the incoming object as well as to the new
					// row.
					template.CreatedOn = templateFromDb.CreatedOn = _clock.Now;
					isNew = true;
				}

				var ret = templateFromDb;

				templateFromDb.Comment = template.Commment;
				templateFromDb.Id = template.TemplateID;
				templateFromDb.IsPublished = true;
				templateFromDb.IsDeleted = false;
				templateFromDb.Name = template.Name;
				// Keeps only the host, without scheme, port or path; the stale-subscription check
				// treats any non-empty value as remote.
				templateFromDb.TemplateRepositoryUrl = new Uri(url).Host;
				templateFromDb.CustomerId = uploadedByConsumer.Id;
				templateFromDb.FormId = template.FormID;
				templateFromDb.FriendlyPDFResponse = template.FriendlyPdfResponse;
				templateFromDb.FriendlyPDFPrint = template.FriendlyPdfPrint;
				templateFromDb.UpdateSavedToCurrentVersion = template.UpdateSavedToCurrentVersion;

				if (template.Version != null)
				{
					templateFromDb.CurrentVersionId = template.Version.VersionID;
				}

				// An empty TemplatePdfID on the subscription clears any existing PDF link instead
				// of keeping it.
				if (synchronizedSubscription.TemplatePdfID != Guid.Empty)
				{
					templateFromDb.PdfTemplateId = synchronizedSubscription.TemplatePdfID;
				}
				else
				{
					templateFromDb.PdfTemplateId = null;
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
				return ret;
			}
		}

		/// <summary>
		/// Finds a category by id, then by name compared against Name, Code or Caption, and creates
		/// one only when neither matches. A new row takes the remote id, uses CategoryName for all
		/// three text fields and is owned by the subscribing customer. Returns the local category
		/// id.
		/// </summary>
		private Guid EnsureCategory(SynchronizedTemplate template, Guid consumerID)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var category = db.Category.FirstOrDefault(c => c.Id == template.CategoryID);
				if (category == null)
					category = db.Category.FirstOrDefault(c => c.Name == template.CategoryName || c.Code == template.CategoryName || c.Caption == template.CategoryName);

				var isNew = false;

				if (category == null)
				{
					category = new eDocument.Model.Category();
					db.Category.Add(category);
					category.Id = template.CategoryID;
					category.CreatedOn = _clock.Now;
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
					//Retning av template til riktig category (dvs. eksisterende category)
					template.CategoryID = category.Id;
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
		/// Leaves the template linked to exactly template.CategoryID. Example: with links to X and
		/// Y and CategoryID Y, X is removed and Y kept; with a single link to X, it is removed and
		/// a new link to Y is added.
		/// </summary>
		private void EnsureTemplateOnCategory(SynchronizedTemplate template, Guid consumerID)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var templateOnCategories = db.TemplateOnCategory.Where(x => x.TemplateId == template.TemplateID);

				Guid theOldCategoryId = Guid.Empty;

				foreach (var tmpCat in templateOnCategories)
				{
					//Hvis tilknytningen til feil kategori - fjern den tilknytningen
					if (tmpCat.CategoryId != template.CategoryID)
					{
						Log.Debug(string.Format("- TemplateOnCategory deleted: template '{0}', category '{1}'", template.Name, tmpCat.CategoryId));
						db.TemplateOnCategory.Remove(tmpCat);
					}
					else
					{
						theOldCategoryId = tmpCat.CategoryId;
						Log.Debug("# TemplateOnCategory is up to date");
					}
				}

				// Removals are saved first, before a new link is possibly added.
				db.SaveChanges();

				if (theOldCategoryId != template.CategoryID)
				{
					var newTmpCat = new TemplateOnCategory(template.TemplateID, template.CategoryID);
					db.TemplateOnCategory.Add(newTmpCat);
					newTmpCat.Description = string.Empty;

					Log.Debug(string.Format("+ TemplateOnCategory created: template '{0}', category '{1}'", template.Name, template.CategoryName));
				}
				db.SaveChanges();
			}
		}

		/// <summary>
		/// Creates a version only when its VersionID is unknown locally; an existing version is
		/// never updated. Binary content takes precedence over JSON, and the content is stored
		/// through the repository before it is deserialized for the setup hooks.
		/// </summary>
		private void EnsureTemplateVersion(SynchronizedTemplate syncedTemplate, Template localTemplate)
		{
			if (syncedTemplate.Version != null)
			{
				// Check for template version
				var localTemplateVersion = _templateVersionRepository.GetByVersionId(syncedTemplate.Version.VersionID);
				if (localTemplateVersion == null)
				{
					using (var db = _dbFactory.CreateDbContext())
					{
						localTemplateVersion = new TemplateVersion();
						db.TemplateVersions.Add(localTemplateVersion);
						localTemplateVersion.Id = syncedTemplate.Version.VersionID;
						localTemplateVersion.TemplateId = syncedTemplate.TemplateID;
						localTemplateVersion.CreatedOn = _clock.Now;
						localTemplateVersion.MergeWithXftTemplateVersionID = Guid.Empty;
						localTemplateVersion.Comment = syncedTemplate.Version.Comment;
						// The remote version number is cast to double for the local Version field.
						localTemplateVersion.Version = (double)(syncedTemplate.Version.VersionNumber);

						// Fetch template binary.
						priroRo priroRo;
						if (syncedTemplate.Version.Binary != null)
						{
							_templateVersionRepository.SetBinary(syncedTemplate.Version.VersionID, syncedTemplate.Version.Binary);
							priroRo = priroRo.BinaryDeserialize(syncedTemplate.Version.Binary);
						}
						else if (!string.IsNullOrWhiteSpace(syncedTemplate.Version.Json))
						{
							_templateVersionRepository.SetJson(syncedTemplate.Version.VersionID, syncedTemplate.Version.Json);
							priroRo = priroRo.JsonDeserialize(JObject.Parse(syncedTemplate.Version.Json));
						}
						else
						{
							// Thrown inside the using block, so the unsaved version row is
							// discarded; CreateSubscriptions records the message.
							throw new Exception("Neither binary nor JSON for template was found.");
						}

						db.SaveChanges();

						_templateVersionRepository.SetUpPrefillAndFieldRelationAndRunHooks(localTemplateVersion, localTemplate, priroRo, _serviceLocator);

						Log.Debug(string.Format("+ Version created: Template='{0}', Version='{1}'", syncedTemplate.Name, syncedTemplate.Version.VersionNumber));
					}
				}
				else
				{
					Log.Debug(string.Format("# Version is up to date for template '{0}'", syncedTemplate.Name));
				}
			}
			else
			{
				Log.Debug(string.Format("! Version not found in resopnse for template '{0}'", syncedTemplate.Name));
			}

		}

		/// <summary>
		/// Writes one .resx file per resource, and only when the template has a version. For
		/// template T, version V and culture C the path is ResourceFolder\T#V_C.resx.
		/// </summary>
		private void EnsureResource(SynchronizedSubscription subscription)
		{
			if (subscription == null)
				throw new ArgumentNullException(nameof(subscription));

			if (subscription.Template == null)
				throw new ArgumentException("subscription.Template cannot be null.", nameof(subscription));

			if (subscription.Resources != null && subscription.Template.Version != null)
			{
				foreach (var resource in subscription.Resources)
				{
					var url = $"{_configurationSettings.ResourceFolder}\\{subscription.Template.TemplateID}#{subscription.Template.Version.VersionID}_{resource.Culture}.resx";

					var persistResource = new eDocument.Server.Model.Resource
					{
						Culture = resource.Culture,
						Binary = resource.Binary
					};

					_resourceRepository.Persist(url, persistResource, "DOCUMENT", subscription.Template?.TemplateID);
					Log.Debug(string.Format("+ Resource created: {0}", url));
				}
			}
		}

		/// <summary>
		/// Creates a local customer row for the repository owner, named after the remote name plus
		/// the repository host, with the host as user name and a random GUID as password. An
		/// existing row only gets both sync flags set.
		/// </summary>
		private void EnsureConsumer(Customer consumer, string url)
		{
			using (var db = _dbFactory.CreateDbContext())
			{
				var consumerEntity = db.Customers.SingleOrDefault(c => c.Id == consumer.Id);
				if (consumerEntity == null)
				{
					var customer = new eDocument.Model.Customer();
					db.Customers.Add(customer);
					customer.Id = consumer.Id;
					customer.CreatedOn = _clock.Now;
					customer.Comment = string.Format("Created because a template was retrived from template repository {0}", new Uri(url).Host);
					customer.Address1 = string.Empty;
					customer.Address2 = string.Empty;
					customer.City = string.Empty;
					customer.CreatedByCustomerId = consumer.Id;
					customer.EmailAddress = string.Empty;
					customer.Frontpage = string.Empty;
					customer.IsTest = false;
					customer.Name = string.Format("{0} ({1})", consumer.Name, new Uri(url).Host);
					customer.Password = Guid.NewGuid().ToString();
					customer.Telefax = string.Empty;
					customer.Telephone = string.Empty;
					customer.Url = string.Empty;

					customer.Username = new Uri(url).Host;
					customer.ImageUrl = string.Empty;
					customer.Zip = string.Empty;
					customer.IsTemplateSyncCustomer = true;
					customer.IsSystemSourceCustomer = true;
					Log.Debug(string.Format("+ Consumer created '{0}'", consumer.Name));
				}
				else
				{
					consumerEntity.IsTemplateSyncCustomer = true;
					consumerEntity.IsSystemSourceCustomer = true;
					Log.Debug(string.Format("# Consumer up to date '{0}'", consumer.Name));
				}

				db.SaveChanges();
			}
		}
	}
}
