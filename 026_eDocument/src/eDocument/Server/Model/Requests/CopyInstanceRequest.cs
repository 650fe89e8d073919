/*
 * Describes a request to copy content from an existing instance, named by ID or reference number,
 * into the instance given by NewInstanceId, and checks the fields its copy mode needs. Validate
 * runs the inherited credential check first and returns that same result when every later rule
 * passes.
 */
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class CopyInstanceRequest : ViewerRequest
    {
        public SubmitUser SubmitUser { get; set; }
        public Guid CopyInstanceId { get; set; }
        public string CopyReferenceNumber { get; set; }
        //Instance(tasks) we are referenceing the other content from.
        public Guid NewInstanceId { get; set; }
        public bool EnableCopyFromDeletedInstance { get; set; }
        public bool EnableCopyFromSavedInstance { get; set; }
        public bool CopyToSameVersion { get; set; }
        public Guid SubscriberConsumerId { get; set; }
        public Authorization AuthorizeFor { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid) return b;
            // Exactly one source is allowed: an empty Guid with a null or empty reference number
            // fails here, and setting both fails on the next line.
            if (CopyInstanceId == Guid.Empty && string.IsNullOrEmpty(CopyReferenceNumber)) return new ValidateResult(false, "CopyInstanceId or CopyReferenceNumber must be supplied.");
            if (CopyInstanceId != Guid.Empty && !string.IsNullOrEmpty(CopyReferenceNumber)) return new ValidateResult(false, "Both CopyInstanceId and CopyReferenceNumber set. Specify either.");
            if (NewInstanceId == Guid.Empty) return new ValidateResult(false, "CopyInstanceRequest.NewInstanceId must be supplied.");
            // Only SameUser and SameNamespace need a SubmitUser with a non-empty Username; None
            // and Everyone pass without one.
            if ((AuthorizeFor == Authorization.SameNamespace || AuthorizeFor == Authorization.SameUser))
            {
                if (SubmitUser == null) return new ValidateResult(false, string.Format("CopyInstanceRequest.SubmitUser must be supplied when AuthorizeFor is {0}.", AuthorizeFor));
                if (string.IsNullOrEmpty(SubmitUser.Username)) return new ValidateResult(false, string.Format("CopyInstanceRequest.SubmitUser.Username must be supplied when AuthorizeFor is {0}.", AuthorizeFor));
            }

            return b;
        }

        public enum Authorization
        {
            None,
            Everyone,
            SameUser,
            SameNamespace
        }
    }
}
