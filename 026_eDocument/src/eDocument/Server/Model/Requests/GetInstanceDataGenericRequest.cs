/*
 * Base for requests that find one instance by ID, reference number or external reference ID and
 * that authorize through a SubmitUser. Validate applies the credential check, then the identifier
 * rules, then the authorization rules, returning the first failure; DeleteInstanceRequest and
 * GetInstanceFriendlyPdfRequest inherit these rules.
 */
using System;
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    public abstract class GetInstanceDataGenericRequest : CoreServiceRequest
    {
        public string CoreModel { get; set; }
        public SubmitUser SubmitUser { get; set; }
        public Guid eDocumentInstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string ExternalReferenceId { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public bool SkipAuthorization { get; set; }
        public bool EnableForSaved { get; set; }
        public bool IncludeUncommittedInstanceTasks { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }
            switch (true)
            {
                // Whitespace-only ExternalReferenceId counts as missing, but ReferenceNumber
                // counts as missing only when null or empty.
                case true when eDocumentInstanceID == Guid.Empty && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrWhiteSpace(ExternalReferenceId):
                    return new ValidateResult(false, "Neither GetInstanceDataGenericRequest.eDocumentInstanceID nor GetInstanceDataGenericRequest.ReferenceNumber nor GetInstanceDataGenericRequest.ExternalReferenceId is specified.");
                // Only ID plus reference number is rejected; ExternalReferenceId may accompany
                // either. With no default, a passing request falls through.
                case true when eDocumentInstanceID != Guid.Empty && !string.IsNullOrEmpty(ReferenceNumber):
                    return new ValidateResult(false, "Both GetInstanceDataGenericRequest.eDocumentInstanceID and GetInstanceDataGenericRequest.ReferenceNumber is specified.");
            }
            // With SkipAuthorization false and CoreModel null or empty, a SubmitUser with a
            // non-empty Username is required; a non-empty CoreModel waives both.
            if (!SkipAuthorization)
            {
                if (String.IsNullOrEmpty(CoreModel))
                {
                    if (SubmitUser == null)
                    {
                        return new ValidateResult(false, "GetInstanceDataGenericRequest.SubmitUser cannot be null when SkipAuthoriztion is false and coremodel is not supplied.");
                    }

                    if (SubmitUser.Username == null || SubmitUser.Username != null && SubmitUser.Username.Length == 0)
                    {
                        return new ValidateResult(false, "GetInstanceDataGenericRequest.SubmitUser.Username cannot be null or empty string when SkipAuthoriztion is false and coremodel is not supplied.");
                    }
                }
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
