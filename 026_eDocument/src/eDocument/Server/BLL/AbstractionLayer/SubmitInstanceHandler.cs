/*
 * Handles one submit of a form instance, either creating a new instance or updating an existing
 * one. It fills in a missing template version, finds the instance by id or by submit user and
 * reference number, and runs the submit, period, license, consumer and user checks. It then either
 * commits an assigned task's changes or saves the instance row and its model, and finally runs
 * prefill updates, async processing, the flow, and the optional MinSideService send. All
 * timestamps come from one clock reading taken at construction, and results go into the inherited
 * Response, which Fail and Success also write.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Common.Logging;
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.Core.Web;
using eDocument.Core.Web.Token;
using eDocument.Integration;
using eDocument.Integration.KsFiks;
using eDocument.Model;
using eDocument.Server.BLL.Flow;
using eDocument.Server.BLL.PrefillSupport;
using eDocument.Server.BLL.Processing;
using eDocument.Server.Model.Requests;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Instance = eDocument.Model.Instance;

namespace eDocument.Server.BLL.AbstractionLayer
{
	/// <summary>
	/// Submits an instance of an eDocumentTemplate. The instance is either created or updated. 
	/// </summary>
	internal sealed class SubmitInstanceHandler :
		PersistInstanceHandler<SubmitEDocumentInstanceRequest, SubmitEDocumentInstanceResponse>,
		IDisposable
	{
		private static readonly ILog Log = LogManager.GetLogger<SubmitInstanceHandler>();

		private readonly IInstanceRepository _instanceRepository;

		/// <summary>
		/// Holds the same repository object that is also passed to the base class; here it is only
		/// used to set the instance name.
		/// </summary>
		private readonly IInstanceRepository _instanceRepositoryRepository;

		private readonly ICoreModelRepository _coreModelRepository;

		private readonly IPrefillUpdater _prefillUpdater;

		private readonly IProcessHandler _processHandler;

		private readonly FlowHandler _flowHandler;

		/// <summary>
		/// Read once in the constructor, so the task, model, instance and response timestamps of a
		/// submit are all identical, and any later call on this handler reuses the same value.
		/// </summary>
		private readonly DateTime _submittedOn;

		private readonly ITemplateRepository _templateRepository;
		private readonly LicenseHandler _licenseHandler;

		private readonly TemplateVersionRepository _templateVersionRepository;
		private readonly SubscriptionRepository _subscriptionRepository;

		public SubmitInstanceHandler(
			LicenseHandler licenseHandler,
			IProcessHandler processHandler,
			ICoreModelRepository coreModelRepository,
			FlowHandler flowHandler,
			TemplateVersionRepository templateVersionRepository,
			ITemplateRepository eDocumentTemplate,
			IInstanceRepository instanceRepository,
			ITemplateAccessHelper templateAccessHelper,
			IPrefillUpdater asyncPrefillUpdater,
			IDbFactory dbFactory,
			SubscriptionRepository subscriptionRepository,
			ISubmitUserRepository submitUserRepository,
			IClock clock)
			: base(
				submitUserRepository,
				templateAccessHelper,
				eDocumentTemplate,
				coreModelRepository,
				instanceRepository,
				clock)
		{
			_licenseHandler = licenseHandler;
			_instanceRepositoryRepository = instanceRepository;
			_coreModelRepository = coreModelRepository;
			_prefillUpdater = asyncPrefillUpdater;
			// Process and CanSubmit each open and dispose their own context from this inherited
			// factory.
			DbFactory = dbFactory;
			_subscriptionRepository = subscriptionRepository;
			_processHandler = processHandler;
			_flowHandler = flowHandler;
			_templateVersionRepository = templateVersionRepository;
			_templateRepository = eDocumentTemplate;
			_submittedOn = clock.Now;
		}

		public override SubmitEDocumentInstanceResponse Process(SubmitEDocumentInstanceRequest request)
		{
			using (var dbContext = DbFactory.CreateDbContext())
			{
				// If eDocumentTemplateVersionID is Empty, we assign LatestTemplate.CurrentVersionId
				// NB: FormId must be set
				UpdateTemplateVersionInRequest(request);
				Instance instanceRow;



				// Will be updated to null if no instance row is found by eDocumentInstanceID
				instanceRow = dbContext.Instances.SingleOrDefault(i => i.Id == request.eDocumentInstanceID);

				// The fallback lookup runs only when the id matches nothing and a submit user is
				// known; it matches on the owner's username plus RefId, and SingleOrDefault throws
				// if several rows match.
				if (instanceRow == null && request.SubmitUser != null)
				{
					instanceRow = dbContext.Instances.Join(dbContext.SubmitUsers, i => i.SubmitUserId, user => user.Id, (i, user) => new { i, user }).Where(h => h.user.Username == request.SubmitUser.Username && h.i.RefId == request.ReferenceNumber).Select(h => h.i).SingleOrDefault();
				}



				// Is used to determine whether it is an initial submission
				var instanceExists = instanceRow != null;

				// This is captured before the row is changed, so PostProcessing is told it is an
				// initial submit both for new instances and for existing ones never submitted
				// before.
				var wasSubmitted = instanceRow != null && instanceRow.IsSubmitted;
				CoreModel currentModel = null;
				if (instanceExists)
				{
					// ApplyTasks.None loads the stored model without applying task changes; a null
					// result makes the check below fail an existing row.
					currentModel = _coreModelRepository.GetCoreModelAsObject(instanceRow.Id, ApplyTasks.None);
					if (!CanSubmit(request, instanceRow))
					{
						return Fail("instance_submitted");
					}

				}

				var isResumedInstance = currentModel != null;

				var submitModel = (CoreModel)request.Model;


				if (instanceExists && !isResumedInstance)
					return Fail("model_must_be_already_persisted_when_submitting_a_resumed_instance");

				// If an instance row exists, we see whether the instance row is within a valid period (e.g. read-only access etc.)

				if (instanceExists)
				{
					// The result acts as a bool, and on failure it carries the resource key and
					// arguments that are passed on to Fail.
					var isWithinValidPeriod = InstanceAccessHelper.IsWithinValidPeriod(instanceRow);
					if (!isWithinValidPeriod)
						return Fail(isWithinValidPeriod.Resource, isWithinValidPeriod.Args);
				}

				// Determines whether the consumer influencing the request has access to the template

				var consumer = Consumer;
				var template = _templateRepository.GetByTemplateVersionId(request.eDocumentTemplateVersionID);
				// The subscription ties the calling consumer to the template; a set FlowProcessId
				// requires the workflow module in the consumer's license.
				var subscription = _subscriptionRepository.GetBySubscribedByCustomerIdAndTemplateId(consumer.Id, template.Id);

				// .Result blocks until the license lookup completes.
				if (subscription.FlowProcessId != null && !_licenseHandler.GetLicenseInfo(consumer.Username, true).Result.ContainsModule("priroro-workflow"))
				{
					return Fail($"Unable to submit form with Workflow. Customer '{consumer.Username}' does not have a license for 'priroro-workflow'.");
				}

				// On denial this returns the shared Response as it stands, without calling Fail
				// here.
				if (instanceExists && !ConsumerHasAccess(request))
					return Response;

				// Determines whether the SubmitUser influencing the request has access to the instance row

				if (instanceExists)
				{
					// A matching non-blank ExternalReferenceId bypasses UserHasAccess entirely.
					if (!string.IsNullOrWhiteSpace(request.ExternalReferenceId)
					    && request.ExternalReferenceId == instanceRow.ExternalReferenceId)
					{
						// If Username is not set by AuthenticationHandler, we override our authentication logic. This allows an
						// Authentication token to be shared across multiple Submit user.
						if (request.SubmitUser == null)
						{
							// When no submit user is given, the row's owner is used, so later flow
							// execution gets a username.
							var submitUser = _submitUserRepository.GetById(instanceRow.SubmitUserId);
							request.SubmitUser = new global::eDocument.Server.Model.SubmitUser();
							request.SubmitUser.Username = submitUser.Username;
						}
					}
					else if (!UserHasAccess(request, instanceRow))
					{
						return Response;
					}
				}

				// If a task is specified, we check whether the task exists and whether the SubmitUsers are the same
				if (submitModel.TaskId != null)
				{
					// Single throws when no task has this id.
					var task = dbContext.InstanceTasks.Single(t => t.Id == submitModel.TaskId);
					if (task != null)
					{
						if (task.AdminUserId != null)
						{
							// The admin id is parsed with new Guid, which throws FormatException
							// for text that is not a GUID.
							if (string.IsNullOrWhiteSpace(request.ApiUser.AdminUserId)) return Fail("Must be logged in as AdminUser to submit task assigned to AdminUser.");
							var adminId = new Guid(request.ApiUser.AdminUserId);
							if (task.AdminUserId != adminId) return Fail("Task must be submitted by the AdminUer it is assigned to.");

						}
						else if (task.SubmitUserId != null)
						{


							var user = dbContext.SubmitUsers.SingleOrDefault(s => s.Username == request.SubmitUser.Username);
							if (user == null || user.Id != task.SubmitUserId) return Fail("Task must be submitted by the SubmitUser it is assigned to.");
						}
						else
						{
							return Fail("Cannot authorize submit, as neither AdminUserId nor SubmitUserId is set on the task.");
						}
					}



					// The root instance is loaded with committed tasks applied; only what
					// ExtractChanges returns against it is saved, under the task id, after the
					// task is marked committed.
					var instanceModel = _coreModelRepository.GetCoreModelAsObject(task.RootInstanceId.Value, ApplyTasks.CommittedOnly);
					var changedModel = submitModel.ExtractChanges(instanceModel);
					changedModel.SubmittedOn = _submittedOn;
					task.IsCommited = true;
					task.UpdatedOn = _submittedOn;
					InstanceTask.Log.Debug($"Instance {request.eDocumentInstanceID}: {nameof(SubmitInstanceHandler)}.{nameof(Process)}()" +
					  $"\nCommiting existing task:\n{JsonConvert.SerializeObject(task, Formatting.Indented)}");
					dbContext.SaveChanges();
					_coreModelRepository.SaveCoreModel(changedModel, task.Id);

				}
				else
				{
					if (!instanceExists)
					{
						// New rows are built by the base class with the same submit timestamp.
						instanceRow = CreateInstanceRow(request, submitModel, Operation.Submit, _submittedOn, dbContext);
						if (request.IgnoreSubmitUser)
						{
							// A random reference is created when the submit user is ignored; it is
							// returned at the end so the caller can resubmit through the
							// ExternalReferenceId path.
							instanceRow.ExternalReferenceId = Guid.NewGuid().ToString();
						}
					}

					else
					{
						UpdateInstanceRow(request, instanceRow, Operation.Submit, _submittedOn);
						// An existing reference is kept, so it stays stable across resubmits.
						if (request.IgnoreSubmitUser && string.IsNullOrWhiteSpace(instanceRow.ExternalReferenceId))
						{
							instanceRow.ExternalReferenceId = Guid.NewGuid().ToString();
						}
                        // The hash is recomputed from the submitted model on every update.
                        instanceRow.Hash = submitModel.ComputeHash().ToString();
						instanceRow.Meta = request.Meta;
					}

					submitModel = (CoreModel)SetSubmittedOn(submitModel);
					var persistableModel = submitModel;
					// By default the model is stored under the instance id; the InitialCopy branch
					// redirects it to a new task id.
					var persistableModelEntityId = request.eDocumentInstanceID;

					// For other submits, we update the current model. If there was an InitialCopy, we create a new committed task which inherits the data of
					// the InitialCopy,



					if (!string.IsNullOrWhiteSpace(submitModel.InitialCopy))
					{
						// With an InitialCopy, the copy's fields become the instance's base model,
						// and the submitted data is stored as its extracted changes in a new,
						// already-committed task.
						var instanceModel = submitModel.CreateTaskModel();

						instanceModel.LoadFieldsXml(submitModel.InitialCopy);
						_coreModelRepository.SaveCoreModel((ICoreModel)instanceModel, request.eDocumentInstanceID);

						var task = new InstanceTask()
						{
							Id = Guid.NewGuid(),
							RootInstanceId = request.eDocumentInstanceID,
							CreatedOn = _submittedOn,
							IsCommited = true,
							FlowStatusId = null
						};

						// Guid.Empty marks an instance without a submit user, so the task is then
						// left without one.
						if (instanceRow.SubmitUserId != Guid.Empty) task.SubmitUserId = instanceRow.SubmitUserId;
						var changedModel = (CoreModel)submitModel.ExtractChanges(instanceModel);
						changedModel.SubmittedOn = _submittedOn;
						persistableModel = changedModel;
						persistableModelEntityId = task.Id;

						InstanceTask.Log.Debug($"Instance {request.eDocumentInstanceID}: {nameof(SubmitInstanceHandler)}.{nameof(Process)}()" +
						  $"\nCreating a new committed task:\n{JsonConvert.SerializeObject(task, Formatting.Indented)}");
						dbContext.InstanceTasks.Add(task);
						// The task row is saved before its model is saved under task.Id.
						dbContext.SaveChanges();
					}

					// We save the model.
					_coreModelRepository.SaveCoreModel((ICoreModel)persistableModel, persistableModelEntityId);

					// We set the instance name in the instance row



					_instanceRepositoryRepository.SetInstanceName(instanceRow, submitModel, template);

					// We save the row as an Instance



					if (!SaveInstanceRow(request, instanceRow, submitModel, dbContext)) return Response;

					// When we get here, we have successfully persisted the instance to the database
				}



				#region Further processing

				// The returned processing task is not awaited; it is handed back in
				// Response.ProcessingTask.
				var ds = PostProcessing(request, instanceRow, submitModel, !wasSubmitted);

				// This runs synchronously after persistence, so an exception here reaches the
				// caller even though the instance is already saved.
				SendToKsFiks(instanceRow, submitModel);

				Success();

				Response.Message = string.Empty;
				Response.CreatedNewInstance = !instanceExists;
				Response.SubmittedOn = _submittedOn;
				Response.ProcessingTask = ds;
				// This reads the inherited Request property, not the request parameter.
				if (Request.IgnoreSubmitUser && !string.IsNullOrWhiteSpace(instanceRow.ExternalReferenceId))
					Response.ExternalReferenceID = instanceRow.ExternalReferenceId;
				return Response;
				#endregion
			}
		}

		/// <summary>
		/// Without a case row, a submit is allowed only if the instance was never submitted. With a
		/// case row, it is allowed only when an uncommitted task exists for the requester: matched
		/// by username, or by the instance owner's id when no username is given. SingleOrDefault
		/// throws if several such tasks match.
		/// </summary>
		private bool CanSubmit(SubmitEDocumentInstanceRequest request, Instance instanceRow)
		{
			using (var context = DbFactory.CreateDbContext())
			{
				var instanceId = instanceRow.Id;
				var isCaseSubscriber = context.Cases.AsNoTracking().SingleOrDefault(c => c.InstanceId == instanceId);
				if (isCaseSubscriber == null)
				{
					return !instanceRow.IsSubmitted;
				}

				var username = request.SubmitUser?.Username;
				var instanceSubmitUserId = instanceRow.SubmitUserId;
				var pendingTask = context.InstanceTasks.Join(context.SubmitUsers, task => task.SubmitUserId, user => user.Id, (task, user) => new { task, user }).Where(r => r.task.RootInstanceId == instanceId && !r.task.IsCommited && (username != null ? r.user.Username == username : r.user.Id == instanceSubmitUserId)).Select(r => r.task).SingleOrDefault();
				if (pendingTask != null)
				{
					return true;
				}
			}
			return false;
		}

		private void SendToKsFiks(Instance instance, CoreModel model)
		{
			// Only authenticated security levels 3 and 4 are sent on.
			if (model.AuthenticatedUserSecurityLevel != 3 && model.AuthenticatedUserSecurityLevel != 4)
			{
				return;
			}


			var result = _licenseHandler.GetLicenseInfo(Consumer.Username, true).Result;

			if (result.ContainsModule("ksMinSide") && instance.SubmitUserId != Guid.Empty)
			{
				// All four ksMinSide settings must be non-blank, and enableKsMinSide must equal
				// "true" ignoring case.
				var properties = JObject.Parse(Consumer.JsonProperties);
				var enableKsMinSide = properties["ksMinSide"]?["enableKsMinSide"]?.ToString().ToLower();
				var fiksOrganisasjonId = properties["ksMinSide"]?["fiksOrganisasjonId"]?.ToString();
				var integrasjonsId = properties["ksMinSide"]?["integrasjonsId"]?.ToString();
				var integrasjonsPwd = properties["ksMinSide"]?["integrasjonsPwd"]?.ToString();

				if (!string.IsNullOrWhiteSpace(enableKsMinSide) && enableKsMinSide == "true" &&
					!string.IsNullOrWhiteSpace(fiksOrganisasjonId) &&
					!string.IsNullOrWhiteSpace(integrasjonsId) &&
					!string.IsNullOrWhiteSpace(integrasjonsPwd))
				{

					var context = HttpContext.Current;
					var skjemafilNedlastingslenke = context.Request.Url.Scheme + "://" +
						context.Request.Url.Host +
						context.Request.ApplicationPath + "/" + Consumer.Username + "/instances/pdf2/" +
						instance.RefId;

					var svc = new MinSideService();
					try
					{
						// Task.Run followed by Wait makes the send synchronous.
						var task =
							Task.Run(() => svc.Submit(_templateVersionRepository.GetEDocumentObject(instance.TemplateVersionId),
								Consumer, model, instance, skjemafilNedlastingslenke));
						task.Wait();
					}
					catch (AggregateException ae) when (ae.InnerException != null)
					{
						// The inner exception is rethrown, so callers see the service's own
						// exception type instead of AggregateException.
						throw ae.InnerException;
					}

				}
			}

		}


		/// <summary>
		/// Prefill updating runs only for instances with a submit user. The async processing is
		/// started and returned without waiting, and the flow runs with an empty username when no
		/// submit user is set. A null flow result leaves the flow status and endpoint in the
		/// response unchanged.
		/// </summary>
		public Task<ProcessExecutionResult[]> PostProcessing(SubmitEDocumentInstanceRequest request, Instance instance, ICoreModel model, bool isInitialSubmit)
		{
			// If Username is not set in the request by some Authentication handler, we skip updating values
			// with may be overridden with the entered value.
			if (instance.SubmitUserId != Guid.Empty)
				_prefillUpdater.Update(model, instance.SubmitUserId, request.eDocumentTemplateVersionID);

			//Fire and forget
			var ds = _processHandler.Process(new ProcessRequest(instance, null, ProcessModes.Async));

			// Executes the flow and sets the new FlowStatus and FlowEndpoint in the response object.
			var result = _flowHandler.ExecuteFlow(request.eDocumentInstanceID, FlowType.Submit, request.SubmitUser != null ? request.SubmitUser.Username : string.Empty, request.WorkflowFlowruleName, model, isInitialSubmit);


			if (result != null)
			{
				Response.UpdatedFlowStatusName = result.CurrentStatus;
				Response.UpdatedFlowEndpointName = result.CurrentEndpoint;
			}
			return ds;
		}

		private ICoreModel SetSubmittedOn(ICoreModel model)
		{
			model.SubmittedOn = _submittedOn;
			return model;
		}

		/// <summary>
		/// This fills in the version only when it is empty; if no template matches the FormId and
		/// username, it stays Guid.Empty.
		/// </summary>
		private void UpdateTemplateVersionInRequest(SubmitEDocumentInstanceRequest request)
		{
			if (request.eDocumentTemplateVersionID == Guid.Empty)
			{
				var priroRoTemplate = _templateRepository.GetByFormIdAndCustomerUsername(request.FormId, request.Credentials.Username);
				if (priroRoTemplate != null) request.eDocumentTemplateVersionID = priroRoTemplate.CurrentVersionId;
			}
		}

		public override void Dispose()
		{
			base.Dispose();
			// The flow handler is disposed here after the base resources.
			_flowHandler.Dispose();
		}
	}
}
