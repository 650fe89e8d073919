/*
 * Deletes one row from a row-container field and returns the resulting model as JSON under a
 * "model" key. The field must exist and implement IRowContainer, otherwise a plain Exception is
 * thrown before any model work. Inside a property-layer scope for the endpoint, the model is
 * deserialized, given the attachment repository and an optional container identity, and tracking
 * is started before DeleteRow runs.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.Core.PropertyLayer;
using eDocument.DOM;

namespace eDocument.Api.Core.Handlers.Model
{
    public sealed class RemoveRowHandler : eDocument.Api.Common.IApiService
    {
        public Result RemoveRow(RemoveRowRequest request)
        {
            var form = request.Form;
            var fieldId = request.FieldId;
            var containerId = request.ContainerId;
            var rowId = request.RowId;

            var field = form.GetFieldWithId(fieldId);
            // Failures here throw rather than returning an error result, so callers must handle
            // exceptions.
            if (field == null)
                throw new Exception("field with fieldId not found in form - " + fieldId);
            var rowContainer = field as IRowContainer;
            if (rowContainer == null)
                throw new Exception("field with fieldId is not a IRowContainer - " + fieldId);

            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                // No transient fields are passed, unlike the prefill path.
                var model = CoreModel.JsonDeserialize(request.JsonModel, form, request.PrivateKey, null);
                // Assigned before DeleteRow so the deletion runs against a model that already has
                // the repository.
                model.AttachmentRepository = request.AttachmentRepository;
                FieldIdentificator fieldContainer = null;
                // A null or empty ContainerId leaves fieldContainer null, and DeleteRow receives
                // null.
                if (!string.IsNullOrEmpty(containerId))
                    fieldContainer = new FieldIdentificator(containerId);
                model.StartTracking();
                rowContainer.DeleteRow(rowId, model, fieldContainer);
                // Response shape matches the prefill handler's: the serialized model wrapped in a
                // "model" property.
                var jsonResponse = new JObject(new JProperty("model"
                    , model.JsonSerialize(form, request.PrivateKey, request.IsDebug)));
                return new Result {JsonResponse = jsonResponse};
            }
        }

        public class RemoveRowRequest
        {
            public priroRo Form { get; set; }
            public IPropertyLayerManager PropertyLayerManager { get; set; }
            public String EndpointName { get; set; }
            public String FieldId { get; set; }
            public String ContainerId { get; set; }
            public String RowId { get; set; }
            public JObject JsonModel { get; set; }
            public RSACryptoServiceProvider PrivateKey { get; set; }
            public bool IsDebug { get; set; }
            public IAttachmentRepository AttachmentRepository { get; set; }
        }

        public class Result
        {
            public JObject JsonResponse { get; set; }
        }
    }
}
