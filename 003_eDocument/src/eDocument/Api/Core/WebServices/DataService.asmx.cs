/*
 * Exposes administration operations as ASMX web methods: soft-deleting and restoring templates,
 * reading template version sources, XSD, XSL and PDF files, describing action properties for a
 * designer, rerunning or replacing aborted processes, and maintaining integration items and XML
 * adapters. A static locator is set once through SetServiceLocator and shared by every instance.
 * Each service instance opens its own lifetime scope from that locator in its constructor and
 * disposes it in Dispose. Many methods also open a short-lived scope per call, some from the
 * static locator and some from the instance scope, resolve one repository or handler, and let the
 * scope dispose it on return. The typed request/response methods delegate to
 * ServiceUtil.GenericService with a handler type, and ExecuteProcess reports failures inside its
 * response instead of throwing them.
 */
using eDocument.Model;
using Common.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Services;
using eDocument.Server.BLL;
using eDocument.Server.Model.Responses;
using eDocument.Server.Model.Requests;
using eDocument.Server.Services;
using eDocument.Server.BLL.Processing;
using eDocument.Core.Actions;
using eDocument.Server.BLL.Processing.Actions;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests.DesignerService;
using eDocument.Server.Model.Requests.StatisticsService;
using eDocument.Api.Common;
using eDocument.Server.BLL.AbstractionLayer;
using eDocument.Server.BLL.Components;
using ResponseItemType = eDocument.Model.ResponseItemType;
using XmlAdapter = eDocument.Server.Model.XmlAdapter;

namespace eDocument.Api.Core.WebServices
{
    [WebService(Namespace = "http://belbevex.example/")]
    public partial class AdministratorService : WebService, IDisposable
    {


        // Configures of where services get dependencies
        private static IServiceLocator _ServiceLocator;
        /// <summary>
        /// Must run before any AdministratorService is constructed, because the constructor calls
        /// BeginLifetimeScope on this static field and would throw a NullReferenceException while
        /// it is still null. A later call replaces the locator for instances created afterwards
        /// only.
        /// </summary>
        public static void SetServiceLocator(IServiceLocator serviceLocator)
        {
            _ServiceLocator = serviceLocator;
        }

        /// <summary>
        /// Scope owned by this service instance, created in the constructor and disposed in
        /// Dispose; methods that resolve from it directly share its instances for the life of the
        /// service object.
        /// </summary>
        public IScopedServiceLocator ScopedServiceLocator { get; private set; }
        /// <summary>
        /// One logger shared by all instances, named after the full type name of the service.
        /// </summary>
        private static ILog log = LogManager.GetLogger(typeof(AdministratorService).FullName);

        /// <summary>
        /// The instance scope is opened after InitializeComponent, so every web method can rely on
        /// ScopedServiceLocator being non-null.
        /// </summary>
        public AdministratorService()
        {

            InitializeComponent();
            //We start a scoped service factory for each web service
            ScopedServiceLocator = _ServiceLocator.BeginLifetimeScope();
        }

        #region Component Designer generated code

        //Required by the Web Services Designer 
        private IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The instance scope is disposed on every Dispose call, whether or not disposing is
            // true, and before the designer components and the base class are released.
            ScopedServiceLocator.Dispose();

            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Web method to mark a Template as deleted
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of a BelbeVex account</param>
        [WebMethod]
        public void DryDeletevlaRenTemplate(Guid eDocumentTemplateID)
        {
            // Using an atomized scope
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                // The context comes from a factory resolved in the per-call scope, and the using
                // block ends its lifetime once SaveChanges has run.
                var dbFactory = scoped.Resolve<IDbFactory>();
                using (var context = dbFactory.CreateDbContext())
                {
                    // SingleOrDefault returns null when no row matches, which leads to the
                    // ArgumentException below. It throws instead if more than one template shares
                    // the Id.
                    var template = context.Templates.SingleOrDefault(t => t.Id == eDocumentTemplateID);

                    if (template == null)
                        throw new ArgumentException("No template with ID " + eDocumentTemplateID);

                    // Subscriptions are hard-deleted while the template itself is only flagged as
                    // deleted. Both changes are committed together by the single SaveChanges call.
                    var dependentSubscriptions = context.Subscriptions.Where(s => s.TemplateId == eDocumentTemplateID);

                    foreach (var subscription in dependentSubscriptions)
                    {
                        context.Subscriptions.Remove(subscription);
                    }

                    // Soft delete: the row stays in Templates so that RestorevlaRenTemplate can
                    // flip these flags back.
                    template.IsDeleted = true;
                    template.IsPublished = false; // also unpublishing otherwise TemplateDesigner won't show deleted template

                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Web method to restore deleted Template
        /// </summary>
        /// <param name="belbeVexTemplateID">The ID of an BelbeVex template</param>
        [WebMethod]
        public void RestorevlaRenTemplate(Guid eDocumentTemplateID)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                var dbFactory = scoped.Resolve<IDbFactory>();

                using (var context = dbFactory.CreateDbContext())
                {
                    // Same lookup rules as in the delete method: a missing Id gives an
                    // ArgumentException, and a duplicate Id makes SingleOrDefault throw.
                    var template = context.Templates.SingleOrDefault(t => t.Id == eDocumentTemplateID);

                    if (template == null)
                        throw new ArgumentException("No template with ID " + eDocumentTemplateID);


                    // Only the two flags are reset. Subscriptions removed by
                    // DryDeletevlaRenTemplate are not recreated here.
                    template.IsDeleted = false;
                    template.IsPublished = true; // also publishing otherwise TemplateDesigner won't show restored template

                    context.SaveChanges();
                }                
            }
        }

        [WebMethod]
        public Response SetCurrentTemplateVersion(SetCurrentTemplateVersionRequest request)
        {
            // The request is passed to ServiceUtil.GenericService with
            // SetCurrentTemplateVersionHandler as the handler type, and its Response is returned
            // unchanged.
            return ServiceUtil.GenericService<SetCurrentTemplateVersionRequest, Response, SetCurrentTemplateVersionHandler>(request);
        }


        /// <summary>
        /// Web method to get an BelbeVex Template source file(binary) and its JSON
        /// </summary>
        /// <param name="versionId">belbeVex Template ID</param>
        /// <returns>Source file(binary) and its JSON</returns>
        [WebMethod]
        public GetTemplateVersionSourceFileResponse GetTemplateVersionSourceFile(Guid versionId)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                // The repository is resolved once and queried twice with the same version id, once
                // for the binary and once for the JSON, and the two results are packed into one
                // response.
                var repo = scoped.Resolve<TemplateVersionRepository>();
                
                var response = new GetTemplateVersionSourceFileResponse
                {
                    Binary = repo.GetBinary(versionId),
                    Json = repo.GetJson(versionId)
                };
                return response;
            }
        }

        /// <summary>
        /// Web method to get an BelbeVex Template Xsd file(string)
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">belbeVex Template version ID</param>
        /// <returns>Xsd file(string)</returns>
        [WebMethod]
        public string GetEDocumentTemplateVersionXsd(Guid eDocumentTemplateVersionID)
        {
            // Resolves from the instance scope without a per-call scope, so the repository lives
            // until the service instance is disposed.
            var repo = ScopedServiceLocator.Resolve<TemplateVersionRepository>();
            return repo.GetXsd(eDocumentTemplateVersionID); 
        }

        /// <summary>
        /// Gets an belbeVex Template Version based on a given belbeVex Template Version ID
        /// </summary>
        /// <param name="belbeVexTemplateVersionID">The ID of an belbeVex Template Version</param>
        /// <returns>An belbeVexTemplateVersion Item</returns>
        [WebMethod]
        public TemplateVersion GetEDocumentTemplateVersionByEDocumentTemplateVersionID(Guid eDocumentTemplateVersionID)
        {           
            // Same pattern as the XSD lookup: the repository comes from the instance scope and the
            // version is returned as the repository supplies it.
            var repo = ScopedServiceLocator.Resolve<TemplateVersionRepository>();
            return repo.GetByVersionId(eDocumentTemplateVersionID);
        }

        /// <summary>
        /// Gets the XSL file in the form of a string.
        /// </summary>
        /// <param name="xslID">The ID of the XSL file</param>
        /// <returns>The XSL</returns>
        [WebMethod]
        public string GetXslFileAsString(Guid xslID)
        {            
            // This scope is opened from the static locator, not from the instance scope, so its
            // lifetime is independent of ScopedServiceLocator.
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var repo = scoped.Resolve<XslRepository>();
                return repo.GetXslFileAsString(xslID);
            }
        }

        /// <summary>
        /// Get the different response item types to use in a dropdownlist that can go back to the server. This is to configure the goBackTo part of an action.
        /// </summary>
        /// <param name="actionTypeID">The type of action the response item type should be associated with</param>
        /// <returns>A collection of responsie item types</returns>
        [WebMethod]
        public List<ResponseItemType> GetResponseItemTypes(Guid actionTypeID)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                // The resolver is looked up by its fully qualified name, and the result is
                // filtered by the action type id given by the caller.
                var responseItemType = scoped.Resolve<global::eDocument.Server.BLL.Processing.ResponseItems.ResponseItemTypeResolver>();
                return responseItemType.GetByActionTypeID(actionTypeID);
            }
        }

        /// <summary>
        /// Get all action attribute for a given action type.
        /// </summary>
        /// <param name="actionTypeID">The ID of the action type</param>
        /// <param name="consumerId">belbeVex consumer id.</param>
        /// <returns>An array of return action attribute's.</returns>
        [WebMethod]
        public ActionPropertyWithItems[] GetActionPropertyAttributes(Guid actionTypeID, Guid consumerId, Guid actionId)
        {
            // Any exception from the lookup below is logged with its message and then rethrown
            // unchanged to the caller.
            try
            {
                log.DebugFormat("GetActionPropertyAttributes(actionTypeId={0}, consumerId={1}) start", actionTypeID, consumerId);

                using (var scoped = _ServiceLocator.BeginLifetimeScope())
                {
                    var list = new List<ActionPropertyWithItems>();
                    // The reflector walks the properties of the action's CLR type and calls the
                    // delegate below once for each action property it reports.
                    var reflector = scoped.Resolve<global::eDocument.Api.Core.Handlers.Processing.ActionTypeReflector.ActionPropertyReflector>();

                    // This context is created directly rather than through IDbFactory. It stays
                    // open for the whole reflection pass because the delegate queries it for each
                    // property.
                    using (var db = new PriroroContext())
                    {
                        //get the action
                        var actionTypeRow = db.ActionTypes.Single(a => a.Id == actionTypeID);
                        log.DebugFormat("\tFound action {0}", actionTypeRow.Name);

                        // GetType is called with throwOnError set to true, so a TypeName that
                        // cannot be resolved throws here instead of returning null.
                        reflector.ReflectActionProperties(Type.GetType(actionTypeRow.TypeName, true), 
                            delegate (ActionProperty actionProperty)
                            {
                                // The wrapper is added to the list before its Items are filled.
                                // The defaults set below go onto the attribute object it already
                                // references.
                                var awi = new ActionPropertyWithItems();
                                awi.Attribute = actionProperty.Attribute;
                                list.Add(awi);
                                // Defaults cascade: an empty Name becomes the property name, and
                                // an empty Caption then becomes that Name. For example, a property
                                // Timeout with no Name or Caption ends up with Name and Caption
                                // both set to Timeout.
                                if (string.IsNullOrEmpty(actionProperty.Attribute.Name))
                                    actionProperty.Attribute.Name = actionProperty.Property.Name;

                                if (string.IsNullOrEmpty(actionProperty.Attribute.Caption))
                                    actionProperty.Attribute.Caption = actionProperty.Attribute.Name;

                                // When no ParameterID is set, the parameter is looked up by action
                                // type id and property name, and a parameter that has a non-empty
                                // value on this specific action is preferred.
                                if (string.IsNullOrEmpty(actionProperty.Attribute.ParameterID))
                                {
                                    var propertyName = actionProperty.Attribute.Name ?? actionProperty.Property.Name;

                                    // SingleOrDefault returns null when nothing matches. It throws
                                    // if the same parameter name has more than one non-empty value
                                    // row for this action.
                                    var parameter = (
                                        from parameterOnAction in db.ParametersOnActions.AsNoTracking()
                                            join candidate in db.Parameters.AsNoTracking() on parameterOnAction.ParameterId equals candidate.Id
                                            where candidate.ActionTypeId == actionTypeID
                                                  && candidate.Name == propertyName
                                                  && parameterOnAction.ParameterValue != string.Empty
                                                  && parameterOnAction.ActionId == actionId
                                            select candidate).SingleOrDefault();

                                    // Fallback: with no value on this action, the first parameter
                                    // of the action type with that name is used, whatever its
                                    // values.
                                    if (parameter == null)
                                    {
                                        parameter = db.Parameters
                                        .FirstOrDefault(p =>
                                            p.ActionTypeId == actionTypeID && p.Name == propertyName);
                                    }

                                    // Neither lookup found a parameter, so the property cannot be
                                    // tied to a database row. The exception goes to the outer
                                    // catch, which logs it and rethrows.
                                    if (parameter == null)
                                    {
                                        throw new ApplicationException(
                                            $"Unable to resolve parameterID from database for actionTypeId={actionTypeID}, actionTypeName={actionTypeRow.TypeName}, propertyName={propertyName}");
                                    }

                                    // The Guid is stored as its default string form in the
                                    // attribute.
                                    actionProperty.Attribute.ParameterID = parameter.Id.ToString();
                                }

                                // A new ActionPropertyItemService is created for each property. It
                                // receives the instance scope rather than the per-call scope
                                // opened above.
                                awi.Items =
                                    new ActionPropertyItemService().GetItems(actionProperty, consumerId, ScopedServiceLocator);

                                // This is the last use of the repository, after GetItems has read
                                // actionProperty, so clearing it here does not affect the items
                                // already fetched.
                                actionProperty.Attribute.ItemRepository = null; //lets hide the repo-type
                            });
                        // Runs after ReflectActionProperties returns, so the list holds one entry
                        // per reflected property, sorted ascending by the attribute's Order.
                        return list.OrderBy(p => p.Attribute.Order).ToArray();
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is logged with its message and rethrown with throw, which keeps
                // the original stack trace.
                log.Error(e.Message, e);
                throw;
            }
        }

        [WebMethod]
        public void RestartAbortedProcess(Guid abortedProcessID)
        {
            // Restart and Resume below make the same call and differ only in the ProcessModes
            // value passed to RunAbortedProcess.
            ScopedServiceLocator.Resolve<ProcessHandler>().RunAbortedProcess(abortedProcessID, ProcessModes.ManualRestarted, ScopedServiceLocator);
        }

        [WebMethod]
        public void ResumeAbortedProcess(Guid abortedProcessID)
        {
            // Uses ManualResumed where RestartAbortedProcess uses ManualRestarted, and passes the
            // same instance scope.
            ScopedServiceLocator.Resolve<ProcessHandler>().RunAbortedProcess(abortedProcessID, ProcessModes.ManualResumed, ScopedServiceLocator);
        }

        [WebMethod]
        public void CancelAbortedProcessAndExecuteOther(Guid[] abortedProcessID, Guid newProcessID)
        {
            // Ids are handled one at a time, each with its own context. An exception for one id
            // stops the loop, and ids already handled stay committed.
            foreach (var id in abortedProcessID)
            {
                try
                {
                    using (var db = new PriroroContext())
                    {
                        // Single throws if the id has no aborted-process row, before the new
                        // process is started.
                        var abortedProcess = db.AbortedProcesses.Single(x => x.Id == id);
                        // The replacement process runs before the aborted record is removed, so a
                        // failure here leaves the aborted record in place.
                        ExecuteProcessOnInstanceByInstanceIDAndProcessID(abortedProcess.InstanceId, newProcessID);
                        // Removal and SaveChanges happen only after the new process completed
                        // without throwing.
                        db.AbortedProcesses.Remove(abortedProcess);
                        db.SaveChanges();
                        // The cancellation is reported for this id only after the database change
                        // has been saved.
                        JiraAppender.Instance.Canceled(id);
                    }
                }
                catch (Exception e)
                {
                    log.Error(e.Message, e);
                    throw;
                }
            }
        }

        [WebMethod]
        public void ResendExecutedProcess(Guid executedProcessID)
        {
            // The executed process is rerun through ProcessHandler with the instance scope. No
            // per-call scope is opened.
            ScopedServiceLocator.Resolve<ProcessHandler>().RunExecutedProcess(executedProcessID, ScopedServiceLocator);
        }


        /// <summary>
        /// Executes a given process on an instance
        /// </summary>
        /// <param name="belbeVexInstanceID"></param>
        /// <param name="processID"></param>
        [WebMethod]
        public void ExecuteProcessOnInstanceByInstanceIDAndProcessID(Guid eDocumentInstanceID, Guid processID)
        {
            // The instance is loaded through the service instance's scope, while the processing
            // below runs in a child scope of it.
            eDocument.Model.Instance instance = ScopedServiceLocator.Resolve<InstanceRepository>().GetByInstanceId(eDocumentInstanceID);
            
            // The request is built for the loaded instance, with null as its second argument and
            // Normal mode, and the target process is then set through ProcessID.
            var request = new ProcessRequest(instance, null, ProcessModes.Normal);
            request.ProcessID = processID;
            // Use a new scope for the main process handling.
            using (var scope = ScopedServiceLocator.BeginLifetimeScope())
            {
                var processHandler = scope.Resolve<ProcessHandler>();
                // Process is asynchronous, and the web method blocks until it finishes.
                // GetAwaiter().GetResult() rethrows the original exception rather than an
                // AggregateException.
                processHandler.Process(request).GetAwaiter().GetResult();
            }
        }

        /// <summary>
        /// Gets the PDF binary file associated with a template, creates a new version if none is associated. Note: Take care if you are to run this on the template edited by the user.
        /// </summary>
        /// <param name="pdfTemplateId">The ID of an PDF template</param>        
        /// <returns>A binary file of the PDF</returns>
        [WebMethod]
        public byte[] GetPdfTemplateBinary(Guid pdfTemplateId)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                var repo = scoped.Resolve<PdfRepository>();
                // The binary is whatever PdfRepository.GetPdfBinary returns for this template id,
                // handed back to the caller as-is.
                return repo.GetPdfBinary(pdfTemplateId);              
            }
        }

        /// <summary>
        /// Delete a PDF template
        /// </summary>
        /// <param name="pdfTemplateId"> The ID of the PDF template </param>
        [WebMethod]
        public void DeletePdfTemplateBinary(Guid pdfTemplateId)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                var repo = scoped.Resolve<PdfRepository>();
                // Delete and save below use the same pattern as the read above, each in its own
                // short-lived scope.
                repo.DeletePdfBinary(pdfTemplateId);
            }
        }

        /// <summary>
        /// Save a PDF template
        /// </summary>
        /// <param name="pdfTemplateId"> The ID of the PDF template </param>
        /// <param name="binary"> The PDF file for saving</param>
        [WebMethod]
        public void SavePdfTemplateBinary(Guid pdfTemplateId, byte[] binary)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                var repo = scoped.Resolve<PdfRepository>();
                repo.SavePdfBinary(pdfTemplateId, binary);                
            }
        }

        /// <summary>
        /// Delete an XSL file
        /// </summary>
        /// <param name="xslId">The ID of the XSL file</param>
        [WebMethod]
        public void DeleteXslBinary(Guid xslId)
        {
            using (var scope = ScopedServiceLocator.BeginLifetimeScope())
            {
                // The context and the repository both come from the same per-call scope and are
                // disposed when it ends.
                using (var db = scope.Resolve<IDbFactory>().CreateDbContext())
                {
                    //get the xsl
                    var xsl = db.Xsl.AsNoTracking().Single(x => x.Id == xslId);

                    // See if there are any actions with parametervalues that references this Xsl
                    var repo = scope.Resolve<XslRepository>();
                    // The reference check runs before the delete, so if it throws, DeleteXslBinary
                    // is never reached. The Single lookup above also throws first when the id does
                    // not exist.
                    repo.CheckParameterValueReference(xsl);
                    repo.DeleteXslBinary(xslId);

                }

            }
        }

        /// <summary>
        /// Save an XSL file
        /// </summary>
        /// <param name="xslId">The XSL ID</param>
        /// <param name="binary">The XSL file</param>
        /// <returns>True / false depending on success.</returns>
        [WebMethod]
        public bool SaveXslBinary(Guid xslId, byte[] binary)
        {
            using (var scoped = ScopedServiceLocator.BeginLifetimeScope())
            {
                var repo = scoped.Resolve<XslRepository>();
                // The boolean comes straight from SaveXslToFileSystem, and no exception handling
                // is added here.
                return repo.SaveXslToFileSystem(xslId, binary);
            }
        }


        /// <summary>
        /// Initiates the synchronization of a specific consumer's remote template repository's interface templates.
        /// </summary>
        /// <param name="consumerID">The ID of the consumer for where the synchronization is to be initiated.</param>
        [WebMethod]
        public void SyncTemplateRepository(Guid consumerID)
        {
            try
            {
                // Resolves the job from the instance scope and runs the synchronization for the
                // one consumer given.
                var synchronization = ScopedServiceLocator.Resolve<global::eDocument.Server.BLL.AbstractionLayer.SynchronizeTemplateRepositoryJob>();
                synchronization.SynchronizeConsumer(consumerID);
            }
            catch (Exception ex)
            {
                log.Error("Error in SyncTemplateRepository", ex);
                // The error is logged under a fixed message and rethrown, so the caller still sees
                // the failure.
                throw;
            }
            
        }

        [WebMethod]
        public ExecuteProcessResponse ExecuteProcess(ExecuteProcessRequest request)
        {
            var response = new ExecuteProcessResponse();
            try
            {
                // Three outcomes share one response object: null request, failed validation, or
                // the handler's own response.
                if (request != null)
                {
                    // Validation runs before any handler is resolved, so an invalid request never
                    // reaches ExecuteProcessHandler.
                    var validateResult = request.Validate();
                    if (validateResult.IsValid)
                    {
                        response = ScopedServiceLocator.Resolve<ExecuteProcessHandler>().Process(request);
                    }
                    else
                    {
                        // The response is filled with the validation result and returned normally,
                        // not thrown.
                        ResponseUtil.SetInvalidRequestResponse(request, response, validateResult);
                    }
                }
                else
                {
                    // A null request gets a response marked by ResponseUtil instead of an
                    // exception.
                    ResponseUtil.SetNullRequestResponse(response);
                }

                return response;
            }
            catch (Exception ex)
            {
                // Unlike the other web methods here, the exception is not rethrown. It is logged
                // and written into the response, and that response is returned. The request passed
                // on may be null at this point.
                log.Error($"Error in ExecuteProcess(): {ex.Message}", ex);
                ResponseUtil.SetUnexpectedExceptionResponse(request, response, ex);
                return response;
            }
        }

        [WebMethod]
        public GetStatInstanceCountResponse GetStatInstanceCount(GetStatInstanceCountRequest request)
        {
            // The submitted-count statistics request and GetStatInstances below each hand their
            // request to GenericService with the handler named in the third type argument.
            return ServiceUtil.GenericService<GetStatInstanceCountRequest, GetStatInstanceCountResponse, GetSubmittedCountPerTemplateHandler>(request);
        }

        [WebMethod]
        public GetStatInstancesResponse GetStatInstances(GetStatInstancesRequest request)
        {
            return ServiceUtil.GenericService<GetStatInstancesRequest, GetStatInstancesResponse, GetSubmittedInstancesForTemplateHandler>(request);
        }

        /// <summary>
        /// Get an BelbeVex Template source file(binary) only
        /// </summary>
        /// <param name="templateId">belbeVex Template ID</param>
        /// <returns>Source file(binary)</returns>
        [WebMethod]
        public GetTemplateVersionSourceFileResponse GetTemplateSourceFile(Guid templateId)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                // The repository returns the complete response object, so no fields are assembled
                // here, unlike GetTemplateVersionSourceFile.
                var repo = scoped.Resolve<eDocument.Server.BLL.TemplateRepository>();
                var response = repo.GetTemplateSourceFile(templateId);
                return response;
            }
        }

        [WebMethod]
        public void DuplicateFieldValues(DuplicateFieldValuesRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var integrationItem = scoped.Resolve<global::eDocument.Server.BLL.Components.IntegrationItem>();
                // The request goes unchanged to the Duplicate method of the integration item
                // component.
                integrationItem.Duplicate(request);
            }
        }

        [WebMethod]
        public void CreateIntegrationItem(CreateIntegrationItemRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var integrationItem = scoped.Resolve<global::eDocument.Server.BLL.Components.IntegrationItem>();

                // A null or empty item array does nothing, and null entries are skipped. The
                // request itself is dereferenced without a check.
                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0)
                {
                    for (int i = 0; i < request.IntegrationItem.Length; i++)
                    {
                        // Items are inserted one by one in array order, with no transaction
                        // spanning them visible here.
                        if (request.IntegrationItem[i] != null)
                        {
                            integrationItem.Insert(request.IntegrationItem[i]);
                        }
                    }
                }
            }
        }

        [WebMethod]
        public void UpdateIntegrationItem(UpdateIntegrationItemRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var integrationItem = scoped.Resolve<global::eDocument.Server.BLL.Components.IntegrationItem>();

                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0)
                {
                    for (int i = 0; i < request.IntegrationItem.Length; i++)
                    {
                        if (request.IntegrationItem[i] != null)
                        {
                            integrationItem.Update(request.IntegrationItem[i]);
                        }
                    }
                }
            }
        }

        [WebMethod]
        public void UpdateXmlAdapter(UpdateXmlAdapterRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var xmlAdapter = scoped.Resolve<XmlAdapterRepository>();
                xmlAdapter.Update(request.XmlAdapter);
            }
        }

        [WebMethod]
        public void DeleteIntegrationItem(DeleteIntegrationItemRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var integrationItem = scoped.Resolve<global::eDocument.Server.BLL.Components.IntegrationItem>();

                if (request.IntegrationItem != null && request.IntegrationItem.Length != 0)
                {
                    for (int i = 0; i < request.IntegrationItem.Length; i++)
                    {
                        // Entries without a KeyValue are skipped. Deletion is by KeyValueID alone.
                        if (request.IntegrationItem[i] != null && request.IntegrationItem[i].KeyValue != null)
                        {
                            integrationItem.DeleteKeyValue(request.IntegrationItem[i].KeyValue.KeyValueID);
                        }
                    }
                }
            }
        }

        [WebMethod]
        public void DeleteXmlAdapter(DeleteXmlAdapterRequest request)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var xmlAdapter = scoped.Resolve<XmlAdapterRepository>();

                // An empty Guid makes the call a no-op instead of a delete.
                if (request.XmlIntegrationDataAdapterID != Guid.Empty)
                {
                    xmlAdapter.Delete(request.XmlIntegrationDataAdapterID);
                }
            }
        }

        [WebMethod]
        public global::eDocument.Controls.FieldRelations.IntegrationItem[] GetIntegrationItemsBySubscriptionIDAndFieldRelationNameAndParentKeyValueID(Guid subscriptionID, string fieldRelationName, Guid parentKeyValueID)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var integrationItem = scoped.Resolve<global::eDocument.Server.BLL.Components.IntegrationItem>();
                // The parent key value id narrows the result together with the subscription and
                // field relation name.
                var integrationItems = integrationItem.GetIntegrationItemsBySubscriptionIDAndFieldRelationName(subscriptionID, fieldRelationName, parentKeyValueID);
                return integrationItems;
            }
        }

        [WebMethod]
        public XmlAdapter[] GetXmlAdaptersBySubscriptionIDAndFieldRelationName(Guid subscriptionID, string fieldRelationName)
        {
            using (var scoped = _ServiceLocator.BeginLifetimeScope())
            {
                var xmlAdapter = scoped.Resolve<XmlAdapterRepository>();
                // The array the repository returns for the subscription and field relation name is
                // passed back unchanged.
                var xmlAdapters = xmlAdapter.GetXmlAdaptersBySubscriptionIdAndFieldRelationName(subscriptionID, fieldRelationName);
                return xmlAdapters;
            }
        }

        [WebMethod]
        public GetXslParamsResponse GetXslParams(GetXslParamsRequest request)
        {
            // GetXslParams and the four methods below follow the same GenericService pattern, each
            // with its own request, response and handler types.
            return ServiceUtil.GenericService<GetXslParamsRequest, GetXslParamsResponse, GetXslParamsHandler>(request);            
        }

        [WebMethod]
        public Response SetXslParams(SetXslParamsRequest request)
        {
            return ServiceUtil.GenericService<SetXslParamsRequest, Response, SetXslParamsHandler>(request);
        }

        [WebMethod]
        public PublishVersionResponse PublishVersion(PublishVersionRequest request)
        {
            return ServiceUtil.GenericService<PublishVersionRequest, PublishVersionResponse, PublishVersionHandler>(request);
        }

        [WebMethod]
        public PublishTemplateResponse PublishTemplate(PublishTemplateRequest request)
        {
            return ServiceUtil.GenericService<PublishTemplateRequest, PublishTemplateResponse, PublishTemplateHandler>(request);
        }

        [WebMethod]
        public GetTemplatesResponse GetTemplates(GetTemplatesRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatesRequest, GetTemplatesResponse, GetTemplatesHandler>(request);
        }

        [WebMethod]
        public GetTemplatePdfResponse GetTemplatePdf(GetTemplatePdfRequest request)
        {
            return ServiceUtil.GenericService<GetTemplatePdfRequest, GetTemplatePdfResponse, GetTemplatePdfHandler>(request);
        }

        /// <summary>
        /// Result row of GetActionPropertyAttributes, pairing one reflected property attribute with
        /// the selectable items fetched for it.
        /// </summary>
        public class ActionPropertyWithItems
        {
            public ActionPropertyAttribute Attribute { get; set; }
            public ActionPropertyItem[] Items { get; set; }
        }
    }
}
