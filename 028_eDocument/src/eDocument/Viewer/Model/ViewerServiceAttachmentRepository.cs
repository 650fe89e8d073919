/*
 * Adapts the attachment repository interface to the viewer service, which here supports only
 * saving. Every save, whether bytes or Base64, ends in SetBinaryAsBase64, which builds a
 * SaveAttachmentRequest and sends it through the configured service. Reads and deletes throw
 * InvalidOperationException, and FileExists answers true without asking the service.
 */
using System;
using System.Linq;
using eDocument.Core.Model;
using eDocument.Viewer.Services;
using eDocument.Viewer.Model.FieldRelation;
using Common.Logging;

namespace eDocument.Viewer.Model
{
    internal sealed class ViewerServiceAttachmentRepository : IAttachmentRepository
    {
        static ILog log = LogManager.GetLogger(typeof(ViewerServiceAttachmentRepository).FullName);

        private readonly ViewerModel.Configuration _configuration;
        private readonly Action<ViewerRequest> _updateRequest;

        /// <summary>
        /// configuration is required because every save takes its service and request setup from
        /// it; updateRequest is stored without a check and passed on to ViewerModel.CreateRequest.
        /// </summary>
        public ViewerServiceAttachmentRepository(ViewerModel.Configuration configuration, Action<ViewerRequest> updateRequest)
        {
            if (configuration == null)
                throw new ArgumentNullException("configuration");

            _configuration = configuration;
            _updateRequest = updateRequest;
        }

        #region IAttachmentRepository Members

        public void SetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId, string base64binary)
        {
            var request = ViewerModel.CreateRequest<SaveAttachmentRequest>(_configuration, _updateRequest);
            request.AttachmentID = attachmentId;
            request.Base64Binary = base64binary;
            request.eDocumentInstanceID = eDocumentInstanceID;

            var viewerService = _configuration.GetService();
            var response = viewerService.SaveAttachment(request);
            // A failed response becomes a general Exception that carries the server's message and
            // error code, so callers cannot tell it apart by its type.
            if (!response.IsSuccess)
            {
                throw new Exception(String.Format("Failed to save binary to eDocument.Server. Message = {0}, ErrorCode = {1}", response.Message, response.ErrorCode));
            }
        }

        public string GetBinaryAsBase64(Guid eDocumentInstanceID, string attachmentId)
        {
            throw new InvalidOperationException("The GetBinaryAsBase64 is not supported by the ViewerService. It should not be neccessary to get the binary from the server.");
        }

        public void SetBinary(Guid instanceId, string attachmentId, byte[] binary)
        {
            // A null byte array is sent as a null Base64 string rather than rejected.
            SetBinaryAsBase64(instanceId, attachmentId, binary == null ? null : Convert.ToBase64String(binary));
        }

        public byte[] GetBinary(Guid instanceId, string attachmentId)
        {
            // GetBinary, and through it GetStream, both go through GetBinaryAsBase64, so they
            // throw InvalidOperationException before any decoding happens or any stream is
            // created.
            return Convert.FromBase64String(GetBinaryAsBase64(instanceId, attachmentId));
        }

        public System.IO.Stream GetStream(Guid instanceId, string attachmentId)
        {
            return new System.IO.MemoryStream(GetBinary(instanceId, attachmentId));
        }

        /// <summary>
        /// The ViewerService has no call to delete an attachment or to ask for one; an attachment
        /// the viewer saved is kept by the server (a failed save throws in SetBinaryAsBase64).
        /// </summary>
        public int DeleteFile(Guid instanceId)
        {
            throw new InvalidOperationException("DeleteFile is not supported by the ViewerService.");
        }

        public void DeleteFile(Guid instanceId, string attachmentId)
        {
            throw new InvalidOperationException("DeleteFile is not supported by the ViewerService.");
        }

        public bool FileExists(Guid instanceId, string attachmentId)
        {
            // Answers true for any instance and attachment ID without a service call.
            return true;
        }

        #endregion
    }
}
