/*
 * Adds a row to a row container field and then fills that new row. The posted JSON model is
 * deserialized inside a property-layer scope, and the row is appended. Executables whose outputs
 * overlap the container's fields then run concurrently. After them, the field relations of the
 * container's parent run one at a time. The model is serialized back with the new row id. The
 * injected factory builds the one execution context that every executable and relation in the
 * request shares.
 */
namespace eDocument.Api.Core.Handlers
{
    using eDocument.Controls;
    using eDocument.Controls.FieldRelations;
    using eDocument.Core.Model;
    using eDocument.Core.PrefillExecution;
    using eDocument.Core.PropertyLayer;
    using eDocument.Core.Web;
    using eDocument.DOM;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading.Tasks;

    public class AddRowHandler
    {
        private readonly IExecutionContextFactory _executionContextFactory;

        public AddRowHandler(IExecutionContextFactory executionContextFactory)
        {
            _executionContextFactory = executionContextFactory;
        }

        public async Task<AddRowResult> AddRow(AddRowRequest request)
        {
            var form = request.Form;
            var rowContainerId = request.FieldId;
            // A missing field and a field that is not a row container both end the request with an
            // exception before any scope is opened.
            var field = form.GetFieldWithId(rowContainerId);
            if (field == null)
            {
                throw new Exception("field with fieldId not found in form - " + rowContainerId);
            }

            if (!(field is IRowContainer rowContainer))
            {
                throw new Exception("field with fieldId is not a IRowContainer - " + rowContainerId);
            }

            // The scope is disposed only after the response is built, so deserializing, running
            // executables and serializing all happen under the request's endpoint.
            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                var model = CoreModel.JsonDeserialize(request.JsonModel, form, request.PrivateKey);

                FieldIdentificator container = null;
                // An empty container id leaves the container null, so the row is added without a
                // container identificator.
                if (!string.IsNullOrEmpty(request.ContainerId))
                {
                    container = new FieldIdentificator(request.ContainerId);
                }
                // Field relations are left out here because the loop over the parent's field
                // relations below runs them separately, and only after the prefills finish.
                var prefills = form.GetFieldsOfInterface(typeof(IExecutable))?
                    .Cast<IExecutable>()
                    .Where(p => !(p is FieldRelation));
                
                // Tracking starts before the row is added, so the row addition and every
                // executable run below happen after it.
                model.StartTracking();

                // The returned row id is later wrapped in a FieldIdentificator, so each executable
                // and relation acts only on the new row.
                var addedRowId = rowContainer.AddRow(model, container, null, true);

                var apiUser = request.ApiUser;

                var executionContext = _executionContextFactory.CreateContext(apiUser, request.CustomerUsername, 
                    model.eDocumentTemplateID, ExecutionMode.RunAll);

                if (prefills.Any())
                {
                    // A prefill is relevant when its Output shares at least one field with the
                    // container. For example, output {A, B} and container fields {B, C} match on
                    // B, so that prefill runs.
                    var relevantPrefills =
                        prefills.Where(p => p.Output != null && p.Output.Intersect(rowContainer.GetFields()).Any());

                    var relevantPrefillsTasks = new System.Collections.Generic.List<Task<ExecutionResult>>();
                    // All tasks are started before any is awaited, so the prefills run
                    // concurrently on the same model. WhenAll rethrows if any of them fails.
                    foreach (var prefill in relevantPrefills)
                    {
                        var task = prefill.Execute(executionContext, model, new FieldIdentificator(addedRowId));

                        relevantPrefillsTasks.Add(task);
                    }

                    await Task.WhenAll(relevantPrefillsTasks).ConfigureAwait(false);
                }

                // Only field relations declared directly under the container's parent are
                // considered, not those nested deeper.
                var fieldrelations = field.Parent.GetFieldsOfType<FieldRelation>(includeChildren: false);
                if (fieldrelations != null)
                {
                    foreach (var fieldRelation in fieldrelations)
                    {
                        // A relation with outputs runs when any output lies in the container. One
                        // without outputs runs when its key field lies in the container. Relations
                        // are awaited one by one, in list order.
                        if (fieldRelation.Output != null)
                        {
                            var rowContainerContainsFieldRelationOutput = 
                                fieldRelation.Output.Any(fieldRelationOutput => rowContainer.ContainsField(fieldRelationOutput));
                            if (rowContainerContainsFieldRelationOutput)
                            {
                                await fieldRelation.Execute(executionContext, model,
                                        new FieldIdentificator(addedRowId))
                                    .ConfigureAwait(false);
                            }
                        }
                        else if (fieldRelation.KeyField != null && fieldRelation.KeyField.Field != null)
                        {
                            var rowContainerContainsFieldRelationKeyField = 
                                rowContainer.ContainsField(fieldRelation.KeyField.Field);
                            if (rowContainerContainsFieldRelationKeyField)
                            {
                                await fieldRelation.Execute(executionContext, model,
                                        new FieldIdentificator(addedRowId))
                                    .ConfigureAwait(false);
                            }
                        }
                    }
                }

                // The client receives both the reserialized model and the id of the row just
                // added.
                var jsonResponse = new JObject
                {
                    new JProperty("model", model.JsonSerialize(form, request.PrivateKey, request.IsDebug)),
                    new JProperty("rowId", addedRowId)
                };

                return new AddRowResult
                {
                    JsonResponse = jsonResponse,
                    AddedRowId = addedRowId
                };
            }
        }

        public class AddRowRequest
        {
            public string FieldId { get; set; }
            public IPropertyLayerManager PropertyLayerManager { get; set; }
            public priroRo Form { get; set; }
            public string EndpointName { get; set; }
            public ApiUser ApiUser { get; set; }
            public string ContainerId { get; set; }
            public JObject JsonModel { get; set; }
            public RSACryptoServiceProvider PrivateKey { get; set; }
            public bool IsDebug { get; set; }
            public string CustomerUsername { get; set; }
        }

        public class AddRowResult
        {
            public JObject JsonResponse { get; set; }
            public string AddedRowId { get; set; }
        }
    }
}
