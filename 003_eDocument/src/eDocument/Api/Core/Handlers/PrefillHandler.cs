/*
 * Runs the executables triggered by one field for a single request. The field is checked first.
 * Then, inside a property-layer scope, a single-mode execution context is created and the run is
 * planned to find transient fields. The model is deserialized with those fields, the plan is run,
 * and the model is returned reserialized. A missing or disallowed field produces an unsuccessful
 * result with a message, while an executable's exception from the run is rethrown.
 */
namespace eDocument.Api.Core.Handlers
{
    using eDocument.Controls;
    using eDocument.Core.Model;
    using eDocument.Core.PrefillExecution;
    using eDocument.Core.PropertyLayer;
    using eDocument.Core.Web;
    using eDocument.DOM;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Security.Cryptography;
    using System.Threading.Tasks;

    public class PrefillHandler
    {
        private readonly IExecutionContextFactory _executionContextFactory;

        public PrefillHandler(IExecutionContextFactory executionContextFactory)
        {
            _executionContextFactory = executionContextFactory;
        }

        public async Task<PrefillResult> Prefill(PrefillRequest request)
        {
            var field = request.Form.GetFieldWithId(request.FieldId);
            if (field == null)
            {
                return new PrefillResult
                {
                    IsSuccess = false,
                    Message = "field with fieldId not found in form - " + request.FieldId
                };
            }

            // Plain fields pass this check, as do PostalCodeBoxCityLookup fields. Any other field
            // that is itself an IExecutable is rejected as the initiator.
            var executable = field as IExecutable;
            var zip = field as PostalCodeBoxCityLookup;

            if (executable != null && zip == null)
            {
                return new PrefillResult
                {
                    IsSuccess = false,
                    Message = "field with fieldId should be a field, not a prefill- " + request.FieldId
                };
            }

            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                var executionContext = _executionContextFactory.CreateContext(request.ApiUser, request.CustomerUsername, 
                    request.TemplateId, ExecutionMode.Single);

                // The field is recorded as the initiator, and the mode is set to Single on the
                // context.
                executionContext.InitiatorField = field;
                executionContext.ExecutionMode = ExecutionMode.Single;

                // Planning must come before deserialization, because the transient fields it
                // reports are passed to JsonDeserialize.
                var planner = new ExecutionPlanner(request.Form, executionContext);
                planner.CreatePlan(field, request.ContainerId);
                var transientFields = planner.GetTransientFields();

                var model = CoreModel.JsonDeserialize(request.JsonModel, request.Form, request.PrivateKey, transientFields);

                // The model's effective UI culture is used when it is not blank, and the invariant
                // culture otherwise. A name that is not a valid culture makes the CultureInfo
                // constructor throw.
                if (!string.IsNullOrWhiteSpace(model.EffectiveUICulture))
                    executionContext.UiCulture = new CultureInfo(model.EffectiveUICulture);
                else
                    executionContext.UiCulture = CultureInfo.InvariantCulture;

                model.StartTracking();

                var executionResult = await ExecutionRunner.Run(request.Form, model, field, request.ContainerId, executionContext);

                // Only the first failed executable is examined. If it carries no exception, the
                // handler continues and still reports IsSuccess true with the model.
                if (!executionResult.IsSuccess)
                {
                    var firstFailed = executionResult.FailedExecutables.First();
                    if (firstFailed.Exception != null)
                        throw firstFailed.Exception;
                }

                // The serialized model is wrapped under a "model" property, the same shape that
                // the row handlers return.
                var jsonResponse = new JObject(new JProperty("model", model.JsonSerialize(request.Form, request.PrivateKey, request.IsDebug)));

                return new PrefillResult
                {
                    IsSuccess = true,
                    JsonModel = jsonResponse
                };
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

        public class PrefillResult
        {
            public bool IsSuccess { get; set; }
            public string Message { get; set; }
            public JObject JsonModel { get; set; }
        }
    }
}
