/*
 * Exports everything stored about one submit user as indented JSON text. Process writes the
 * generation time and username, then, if the user exists, adds the creation date, the prefill
 * values kept per code field and per code field column, and the user's form instances split into
 * submitted and saved lists with their visible field values. Each helper opens its own database
 * context, and field values are read through the form definition of the instance's template
 * version. An unknown username still yields a successful response, with a comment and an empty
 * data array.
 */
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Model;
using eDocument.Server.Model;
using eDocument.Server.Model.Responses;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using Instance = eDocument.Model.Instance;
using FlowHistory = eDocument.Model.FlowHistory;

namespace eDocument.Server.BLL.AbstractionLayer
{
    internal class GetSubmitUserDataHandler : Handler<GetSubmitUserDataRequest, GetSubmitUserDataResponse>
    {
        private readonly ICoreModelRepository _coreModelRepository;
        private readonly TemplateVersionRepository _templateVersionRepository;
        private readonly ISubmitUserRepository _submitUserRepository;
        private readonly Core.Web.IClock _clock;
        
        public GetSubmitUserDataHandler(ICoreModelRepository coreModelRepository, TemplateVersionRepository templateVersionRepository, ISubmitUserRepository submitUserRepository, Core.Web.IClock clock)
        {
            _coreModelRepository = coreModelRepository;
            _templateVersionRepository = templateVersionRepository;
            _submitUserRepository = submitUserRepository;
            _clock = clock;
        }

        /// <summary>
        /// The root object and its user child are built before the lookup, so the unknown-user
        /// reply has the same generatedAt and user shape; the helpers add their properties to
        /// userObject, not to the root.
        /// </summary>
        public override GetSubmitUserDataResponse Process(GetSubmitUserDataRequest request)
        {
            var result = new JObject();
            // The "s" format gives the sortable ISO 8601 pattern without fractional seconds or
            // offset.
            result.Add("generatedAt", _clock.Now.ToString("s"));
            var userObject = new JObject(new JProperty("username", request.SubmitUser.Username));
            result.Add("user", userObject);

            var submitUser = _submitUserRepository.GetByUsername(request.SubmitUser.Username);
            if (submitUser == null)
            {
                result.Add("comment", "user does not exist");
                result.Add("data", new JArray());
                Response.Json = result.ToString(Formatting.Indented);
                Response.IsSuccess = true;
                return Response;
            }

            userObject["createdOn"] = submitUser.CreatedOn.ToString(CultureInfo.InvariantCulture);
            AttachPrefillData(submitUser.Id, userObject);
            AttachInstances(submitUser, userObject);

            Response.Json = result.ToString(Formatting.Indented);
            Response.IsSuccess = true;
            return Response;
        }

        /// <summary>
        /// Always adds a prefill array, even when it is empty. Whole code field entries use the
        /// code field's code; column entries join the code field code, the column code and the
        /// one-based row, so RowIndex 0 of column B in field A gives A-B-1. Each Single call throws
        /// when the referenced code field or column is missing.
        /// </summary>
        private void AttachPrefillData(Guid submitUserId, JObject json)
        {
            using (PriroroContext context = DbFactory.CreateDbContext())
            {
                var onCodeFields = context.SubmitUserOnCodeFields.Where(x => x.SubmitUserId == submitUserId).ToList();
                var onCodeFieldColumns = context.SubmitUserOnCodeFieldColumns.Where(x => x.SubmitUserId == submitUserId).ToList();

                var array = new JArray();
                json.Add("prefill", array);

                if (onCodeFields.Count > 0)
                {
                    foreach (var data in onCodeFields)
                    {
                        array.Add(new JObject(
                            new JProperty("code", context.CodeFields
                                .AsNoTracking()
                                .Single(x => x.Id == data.CodeFieldId).Code),
                            new JProperty("data", data.Data))
                        );
                    }
                }

                if (onCodeFieldColumns.Count > 0)
                {
                    foreach (var data in onCodeFieldColumns)
                    {
                        var codeFieldColumn = context.CodeFieldColumns
                            .AsNoTracking()
                            .Single(x => x.CodeFieldColumnId == data.CodeFieldColumnId);

                        var codeField = context.CodeFields
                            .AsNoTracking()
                            .Single(x => x.Id == codeFieldColumn.CodeFieldId);

                        var code = codeField.Code + "-" + codeFieldColumn.Code + "-" + (data.RowIndex + 1);

                        array.Add(new JObject(
                                new JProperty("code", code),
                                new JProperty("data", data.Data))
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Adds the submitted and saved arrays only when the user has at least one instance, so a
        /// user without instances has neither key. An instance that is neither submitted nor saved
        /// gets an entry object that is never attached to either array. Instances whose core model
        /// was deleted carry dataDeletedOn in place of data.
        /// </summary>
        private void AttachInstances(global::eDocument.Model.SubmitUser submitUser, JObject json)
        {
            using (PriroroContext context = DbFactory.CreateDbContext())
            {
                var instances = context
                    .Instances
                    .AsNoTracking()
                    .Where(i => i.SubmitUserId == submitUser.Id);
                if (!instances.Any()) return;

                var saved = new JArray();
                var submitted = new JArray();

                json.Add("submitted", submitted);
                json.Add("saved", saved);

                foreach (var instance in instances)
                {
                    var o = new JObject(
                        new JProperty("refId", instance.RefId),
                        new JProperty("createdOn", instance.CreatedOn)
                    );
                    // isDeleted appears only when true, so a missing key means not deleted.
                    if (instance.IsDeleted)
                        o.Add("isDeleted", instance.IsDeleted);

                    if (instance.IsSubmitted)
                    {
                        // The object is added before submittedOn is set; the array holds this same
                        // JObject, so the later property still appears in the output.
                        // GetValueOrDefault writes DateTime.MinValue when the date is null.
                        submitted.Add(o);
                        o.Add("submittedOn", instance.SubmittedOn.GetValueOrDefault());
                    }
                    else if (instance.IsSaved)
                    {
                        saved.Add(o);
                        o.Add("savedOn", instance.SavedOn.GetValueOrDefault());
                    }

                    if (instance.IsCoreModelDeleted)
                    {
                        o.Add("dataDeletedOn", instance.CoreModelDeletedOn);
                    }
                    else
                    {
                        JArray data = GetData(instance, submitUser);
                        o.Add("data", data);
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when no committed core model exists, which puts a null data value on the
        /// instance. Otherwise it walks the form definition of the model's template version section
        /// by section and gathers visible, non-empty input values into one flat array. Top-level
        /// fields start with a null container.
        /// </summary>
        private JArray GetData(Instance instance, global::eDocument.Model.SubmitUser submitUser)
        {
            var data = new JArray();

            CoreModel coreModel = _coreModelRepository.GetCoreModelAsObject(instance.Id, ApplyTasks.CommittedOnly);
            if (coreModel == null)
                return null;
            eDocument.DOM.priroRo eDocument = _templateVersionRepository.GetEDocumentObject(coreModel.eDocumentTemplateVersionID);

            // The endpoint name is null when no matching flow history exists. The scope is opened
            // with whatever name is returned and closes before the array is returned.
            var endpointName = GetEndpointName(instance, submitUser);

            using (ServerPropertyLayerManager.CreateScope(endpointName))
            {
                var it = new eDocumentIterator(eDocument);
                while (it.MoveNext(coreModel))
                {
                    foreach (var field in it.CurrentSection.Fields)
                    {
                        ProcessField(field, coreModel, data, null);
                    }
                }
            }
      
            return data;
        }

        /// <summary>
        /// Recursive: only IInput fields are exported, and only when visible and not empty for the
        /// given container. A plain input adds one {name: value} object. A row container runs its
        /// inner fields once per row, passing the row as their container, so a two-row table of
        /// three inputs can add up to six objects keyed only by field name. Other containers pass
        /// the current container on unchanged.
        /// </summary>
        private static void ProcessField(eDocument.Controls.Field field, ICoreModel model, JArray data, IFieldIdentificator container)
        {
            var controlField = field as eDocument.Controls.IInput;
            if (controlField == null) return;

            if (field.EvaluateVisible(model, container, true, true))
            {
                if (!controlField.IsEmpty(model, container))
                {
                    var fieldContainer = field as eDocument.Controls.IFieldContainer;
                    if (fieldContainer == null)
                        data.Add(new JObject(new JProperty(controlField.Name, controlField.GetStringValue(model, container))));
                    else
                    {
                        var rowContainer = field as eDocument.Controls.IRowContainer;
                        if (rowContainer != null)
                        {
                            var rows = rowContainer.GetRows(model, container, true);
                            foreach (var row in rows)
                            {
                                foreach (var innerField in fieldContainer.GetFields())
                                {
                                    ProcessField(innerField, model, data, row);
                                }
                            }
                        }
                        else
                        {
                            foreach (var innerField in fieldContainer.GetFields())
                            {
                                ProcessField(innerField, model, data, container);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds the name of the flow endpoint this submit user last acted from on the instance.
        /// SingleOrDefault throws if more than one flow object points at the instance. It returns
        /// null when there is no flow object, or when no history row logged in as this user has a
        /// from endpoint.
        /// </summary>
        private string GetEndpointName(Instance instance, global::eDocument.Model.SubmitUser submitUser)
        {
            IOrderedQueryable<FlowHistory> flowHistoryRows;
            using (PriroroContext context = DbFactory.CreateDbContext())
            {
                var flowObject =
                    context.FlowObjects
                        .AsNoTracking()
                        .SingleOrDefault(o => o.InstanceId == instance.Id);

                if (flowObject == null) return null;

                // Newest rows come first, so the first match is the user's most recent action.
                flowHistoryRows = context
                    .FlowHistory.Where(x => x.FlowObjectId == flowObject.Id)
                    .OrderByDescending(x => x.CreatedOn);
                foreach (var flowHistoryRow in flowHistoryRows)
                {
                    if (!string.IsNullOrWhiteSpace(flowHistoryRow.LoggedInUsername) && flowHistoryRow.LoggedInUsername == submitUser.Username && flowHistoryRow.FromFlowEndpointId.HasValue)
                    {
                        var flowEndpoint = context.FlowEndpoints.Single(x => x.Id == flowHistoryRow.FromFlowEndpointId);
                        return flowEndpoint.Name;
                    }
                }

                return null;
            }
        }
    }

    public class GetSubmitUserDataResponse : Model.Responses.Response
    {
        public string Json { get; set; }
    }
}
