/*
 * Runs the prefill logic tied to one field of a form and returns the updated model as JSON. The
 * field is looked up first, and a field that is itself an executable is rejected unless it is a
 * PostalCodeBoxCityLookup. Inside a property-layer scope for the endpoint, an execution context
 * and plan are built before the model is deserialized, because deserialization needs the plan's
 * transient fields. The UI culture is then set, tracking starts, the runner executes, and the
 * model is serialized under a "model" key.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Api.Core.Handlers.Processing;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Web;
using eDocument.DOM;
using Newtonsoft.Json.Linq;

namespace eDocument.Api.Core.Handlers.Model
{
    public class PrefillHandler : IApiService
    {
        /// <summary>
        /// Creates a fresh execution context on each Prefill call.
        /// </summary>
        private readonly Processing.IExecutionContextFactory _executionContextFactory;

        public PrefillHandler(Processing.IExecutionContextFactory executionContextFactory)
        {
            _executionContextFactory = executionContextFactory;
        }

        public async Task<PrefillResult> Prefill(PrefillRequest request)
        {
            var field = request.Form.GetFieldWithId(request.FieldId);
            // A missing field yields an unsuccessful result with a message rather than an
            // exception, unlike the sibling handlers.
            if (field == null)
                return new PrefillResult { IsSuccess = false, Message = "field with fieldId not found in form - " + request.FieldId };

            var prefill = field as IExecutable;
            var zip = field as PostalCodeBoxCityLookup;
            // PostalCodeBoxCityLookup is exempt from this rejection even when it also implements
            // IExecutable.
            if (prefill != null && zip == null)
                return new PrefillResult { IsSuccess = false, Message = "field with fieldId should be a field, not a prefill- " + request.FieldId };

            // The scope stays open until the response is built, so planning, deserialization, the
            // run and serialization all happen inside it.
            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                var executionContext = _executionContextFactory.CreateContext(request.ApiUser, request.CustomerUsername, request.TemplateId, null);
                var planner = new ExecutionPlanner(request.Form, executionContext);
                // The plan must exist before the next line, since GetTransientFields reads from it
                // and the result is passed into JsonDeserialize.
                planner.CreatePlan(field, request.ContainerId);
                var transientFields = planner.GetTransientFields();
                var model = CoreModel.JsonDeserialize(request.JsonModel, request.Form, request.PrivateKey, transientFields);
                // Null, empty or whitespace culture falls back to the invariant culture; a
                // non-empty but unknown name makes the CultureInfo constructor throw.
                if (!String.IsNullOrWhiteSpace(model.EffectiveUICulture))
                    executionContext.UiCulture = new CultureInfo(model.EffectiveUICulture);
                else
                    executionContext.UiCulture = CultureInfo.InvariantCulture;
                // Tracking starts after deserialization and the culture setup, right before the
                // run.
                model.StartTracking();
                var runResult = await ExecutionRunner.Run(request.Form, model, field, request.ContainerId, executionContext);
                if (!runResult.IsSuccess)
                {
                    // First() throws if the run reports failure with an empty FailedExecutables
                    // list.
                    var firstFailed = runResult.FailedExecutables.First();
                    // Only the first failure's exception is rethrown; if it carries none, the
                    // failure is ignored and a successful result is still returned.
                    if (firstFailed.Exception != null)
                        throw firstFailed.Exception;
                }
                var jsonResponse = new JObject(new JProperty("model", model.JsonSerialize(request.Form, request.PrivateKey, request.IsDebug)));

                return new PrefillResult { IsSuccess = true, JsonModel = jsonResponse };
            }
        }

        public class PrefillRequest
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
            public Guid TemplateId { get; set; }
        }

        /// <summary>
        /// Lookup failures set only IsSuccess and Message; a successful run sets IsSuccess and
        /// JsonModel and leaves Message null.
        /// </summary>
        public class PrefillResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
            public JObject JsonModel { get; set; }
        }
    }
}
