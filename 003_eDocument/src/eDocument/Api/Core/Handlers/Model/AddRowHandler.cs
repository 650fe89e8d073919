/*
 * Adds a new row to a row-container field of a form and returns the updated, tracked model as JSON
 * together with the new row id. AddRow looks up the field and requires it to be an IRowContainer.
 * Inside a property-layer scope for the endpoint it deserializes the model, starts change
 * tracking, adds the row, runs the prefill sources whose outputs fall inside the container, then
 * runs the field relations of the container's parent, and finally serializes the model. Tracking
 * starts before the row is added, so the serialized diff includes the row and the values the
 * prefills and relations write into it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Controls;
using eDocument.Controls.FieldRelations;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Web;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Model
{
    public class AddRowHandler : IApiService
    {
        private readonly Processing.IExecutionContextFactory _executionContextFactory;
        public AddRowHandler(Processing.IExecutionContextFactory executionContextFactory)
        {
            _executionContextFactory = executionContextFactory;
        }

        /// <summary>
        /// Throws a plain Exception when the field id is unknown or names a field that is not a row
        /// container, so callers get no status result for these cases.
        /// </summary>
        public async Task<Result> AddRow(AddRowRequest request)
        {
            var form = request.Form;
            var rowContainerId = request.FieldId;
            var field = form.GetFieldWithId(rowContainerId);
            if (field == null) throw new Exception("field with fieldId not found in form - " + rowContainerId);
            var rowContainer = field as IRowContainer;
            if (rowContainer == null) throw new Exception("field with fieldId is not a IRowContainer - " + rowContainerId);

            // The scope is disposed when the method returns, so deserialization, row creation,
            // every prefill and relation, and serialization all run under the endpoint's property
            // layer.
            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                /* Deserialize service model meta */
                var model = CoreModel.JsonDeserialize(request.JsonModel, form, request.PrivateKey);

                /* Create FieldIdentificator for container if container is spceified */
                FieldIdentificator container = null;
                if (!string.IsNullOrEmpty(request.ContainerId))
                    container = new FieldIdentificator(request.ContainerId);

                // Collects every executable field except FieldRelation instances, which are run
                // separately below. Cast and Where are lazy, so the query is only evaluated at the
                // Any() check, after the row has been added.
                var prefills = form.GetFieldsOfInterface(typeof(IExecutable))?.Cast<IExecutable>().Where(p => !(p is FieldRelation));


                /* Start tracking changes, so Javascript gets a diff of the changes when a group is added */
                model.StartTracking();

                // execute the Add Row action for the rowContainer
                var addedRowId = rowContainer.AddRow(model, container, null, true);


                /* Get context */
                var apiUser = request.ApiUser;
                // Built after the row is added, and shared by all prefills and relations of this
                // request.
                var executionContext = _executionContextFactory.CreateContext(apiUser, request.CustomerUsername, model.eDocumentTemplateID, null);


                // A prefill counts as relevant when at least one of its Output fields is among
                // rowContainer.GetFields(). For example, a source writing fields A and B runs if
                // the container holds B, and is skipped if it holds neither.
                if (prefills.Any())
                {
                    // only run relevant prefill sources. i.e. the prefill has any output fields contained inside rowContainer
                    var relevantPrefills = prefills
                        .Where(p => p.Output != null && p.Output.Intersect(rowContainer.GetFields()).Any());

                    // All relevant prefills are started before any is awaited, so they run
                    // concurrently, each scoped to the new row through
                    // FieldIdentificator(addedRowId). If any of them fails, Task.WhenAll rethrows
                    // and the field relations below never run.
                    var relevantPrefillsTasks = new List<Task<ExecutionResult>>();
                    foreach (var prefill in relevantPrefills)
                    {
                        var task = prefill.Execute(
                            executionContext, model, new FieldIdentificator(addedRowId));
                        relevantPrefillsTasks.Add(task);
                    }

                    await Task.WhenAll(relevantPrefillsTasks).ConfigureAwait(false);
                }


                // Only the field relations of the container's parent are considered. They run one
                // at a time after every prefill has finished, each awaited before the next starts.
                var fieldrelations = field.Parent.GetFieldsOfType<FieldRelation>(false);
                if (fieldrelations != null)
                {
                    foreach (var fieldRelation in fieldrelations)
                    {
                        // A relation with outputs runs when any output lies in the row container.
                        // A relation without outputs runs only when its key field lies in the
                        // container, and is skipped when it has no key field.
                        if (fieldRelation.Output != null)
                        {
                            var rowContainerContainsFieldRelationOutput =
                                fieldRelation.Output.Any(fieldRelationOutput => rowContainer.ContainsField(fieldRelationOutput));

                            if (rowContainerContainsFieldRelationOutput)
                                await fieldRelation.Execute(
                                        executionContext, model, new FieldIdentificator(addedRowId))
                                    .ConfigureAwait(false);
                        }
                        else
                        {
                            if (fieldRelation.KeyField != null && fieldRelation.KeyField.Field != null)
                            {
                                var rowContainerContainsFieldRelationKeyField = rowContainer.ContainsField(fieldRelation.KeyField.Field);

                                if (rowContainerContainsFieldRelationKeyField)
                                    await fieldRelation.Execute(
                                            executionContext, model, new FieldIdentificator(addedRowId))
                                        .ConfigureAwait(false);
                            }
                            
                        }
                        
                    }
                }

                /* Serialize service model meta */
                var jsonResponse = new JObject(
                        new JProperty("model", model.JsonSerialize(form, request.PrivateKey, request.IsDebug)), 
                        new JProperty("rowId", addedRowId)
                    );

                return new Result(jsonResponse) { AddedRowId = addedRowId };
            }
        }


        /// <summary>
        /// Walks the base-type chain of toCheck, comparing each type, or its generic type
        /// definition when it is generic, with generic. For example, for a class deriving from
        /// List&lt;int&gt;, passing typeof(List&lt;&gt;) returns true at the first base type.
        /// Interfaces are not examined, and the walk stops before object.
        /// </summary>
        private static bool IsSubclassOfRawGeneric(Type generic, Type toCheck)
        {
            while (toCheck != null && toCheck != typeof(object))
            {
                var cur = toCheck.IsGenericType ? toCheck.GetGenericTypeDefinition() : toCheck;
                if (generic == cur)
                {
                    return true;
                }

                toCheck = toCheck.BaseType;
            }

            return false;
        }

        /// <summary>
        /// FieldId names the row container; ContainerId, when not empty, becomes the container
        /// FieldIdentificator; PrivateKey is used both to read and to write the model JSON.
        /// </summary>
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

        /// <summary>
        /// The first constructor yields an error result with a status and message, the second a
        /// successful one holding the JSON; neither sets JsonResponse.
        /// </summary>
        public class Result : Result<JObject>
        {
            public Result(HttpStatusCode httpStatusCode, string message) : base(httpStatusCode, message)
            {
            }

            public Result(JObject json) : base(json)
            {
            }

            public JObject JsonResponse { get; set; }

            public string AddedRowId { get; set; }
        }
    }
}
