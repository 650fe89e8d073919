/*
 * Deletes one row from a row container field and returns the updated model as JSON. The field is
 * looked up and type-checked before the property-layer scope opens. Inside the scope, the posted
 * model is deserialized, given the attachment repository and tracked, and then the row is deleted.
 * Unlike adding a row, no executables or field relations run afterwards.
 */
using eDocument.Controls;

namespace eDocument.Api.Core.Handlers
{
    using eDocument.Core.Model;
    using eDocument.Core.PropertyLayer;
    using eDocument.DOM;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Security.Cryptography;

    public sealed class RemoveRowHandler
    {
        public RemoveRowResult RemoveRow(RemoveRowRequest request)
        {
            var form = request.Form;
            var rowContainerId = request.FieldId;
            var field = form.GetFieldWithId(rowContainerId);
            if (field == null)
            {
                // A missing field and a field that is not a row container both throw instead of
                // returning an error result.
                throw new Exception("field with fieldId not found in form - " + rowContainerId);
            }

            var rowContainer = field as IRowContainer;
            if (rowContainer == null)
            {
                throw new Exception("field with fieldId is not a IRowContainer - " + rowContainerId);
            }

            using (request.PropertyLayerManager.CreateScope(request.EndpointName))
            {
                var model = CoreModel.JsonDeserialize(request.JsonModel, form, request.PrivateKey);
                // The repository is set on the model before DeleteRow, so it is already present
                // while the row is deleted.
                model.AttachmentRepository = request.AttachmentRepository;
                FieldIdentificator containerIdentificator = null;
                // An empty container id leaves the identificator null, and DeleteRow then receives
                // no container.
                if (!string.IsNullOrEmpty(request.ContainerId))
                {
                    containerIdentificator = new FieldIdentificator(request.ContainerId);
                }

                model.StartTracking();
                // RowId is passed through unchanged and must identify a row in this container.
                rowContainer.DeleteRow(request.RowId, model, containerIdentificator);

                var jsonResponse = new JObject(new JProperty("model", model.JsonSerialize(form, request.PrivateKey, request.IsDebug)));

                return new RemoveRowResult
                {
                    JsonResponse = jsonResponse
                };
            }
        }

        public class RemoveRowRequest
        {
            public priroRo Form { get; set; }
            public IPropertyLayerManager PropertyLayerManager { get; set; }
            public string EndpointName { get; set; }
            public string FieldId { get; set; }
            public string ContainerId { get; set; }
            public string RowId { get; set; }
            public JObject JsonModel { get; set; }
            public RSACryptoServiceProvider PrivateKey { get; set; }
            public bool IsDebug { get; set; }
            public IAttachmentRepository AttachmentRepository { get; set; }
        }

        public class RemoveRowResult
        {
            public JObject JsonResponse { get; set; }
        }
    }
}
