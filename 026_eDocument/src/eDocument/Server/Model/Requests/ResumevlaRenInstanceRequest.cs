/*
 * Describes a request to resume an instance located by ID, reference number or external reference
 * ID, with flags to ignore submission state, the submit user or the subscription, and lock,
 * read-only and session duration settings. Validate runs the inherited credential check first and
 * then returns the first failing case in order.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class ResumevlaRenInstanceRequest : ViewerRequest
    {
        public SubmitUser SubmitUser { get; set; }

        //Will ignore IsSubmitted if set to true.
        public bool IgnoreIsSubmitted { get; set; }

        public bool IgnoreSubmitUser { get; set; }
        public Guid eDocumentInstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public Guid SubscriberConsumerID { get; set; }
        public ConsumerShareMode ConsumerShareMode { get; set; }
        public string ExternalReferenceID { get; set; }
        public Guid? AdminUserId { get; set; }
        public bool IgnoreSubscription { get; set; }
        // Set by the API's resume (001 InstancesBaseController.ResumeHelper): the instance lock it asks for.
        public int? SessionDurationMinutes { get; set; }
        public bool GetLock { get; set; }
        public bool IsReadOnly { get; set; }

        /// <summary>
        /// ApiUser is left out of XML serialization and is only set in-process.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ApiUser ApiUser { get; set; }
        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            switch (true)
            {
                case true when eDocumentInstanceID == Guid.Empty && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrWhiteSpace(ExternalReferenceID):
                    return new ValidateResult(false, "Neither eDocumentInstanceID nor ReferenceNumber nor  ExternalReferenceID set. Specify either.");
                // Only all three identifiers together are rejected; any two, such as ID with
                // reference number, pass.
                case true when eDocumentInstanceID != Guid.Empty && !string.IsNullOrEmpty(ReferenceNumber) && !string.IsNullOrWhiteSpace(ExternalReferenceID):
                    return new ValidateResult(false, "Both eDocumentInstanceID and ReferenceNumber and ExternalReferenceID set. Specify either.");
                // A submit user is needed only when ExternalReferenceID is blank and
                // IgnoreSubmitUser is false; a request located by external reference ID needs
                // none.
                case true when string.IsNullOrWhiteSpace(ExternalReferenceID) && !IgnoreSubmitUser && SubmitUser == null:
                    return new ValidateResult(false, "ResumevlaRenInstanceRequest.SubmitUser cannot be null when IgnoreSubmitUser is false.");
                // Reached only after the previous case ruled out a null SubmitUser under the same
                // conditions, so reading Username here cannot dereference null.
                case true when string.IsNullOrWhiteSpace(ExternalReferenceID) && !IgnoreSubmitUser && (SubmitUser.Username == null || SubmitUser.Username != null && SubmitUser.Username.Length == 0):
                    return new ValidateResult(false, "ResumevlaRenInstanceRequest.SubmitUser.Username cannot be null or empty string when IgnoreSubmitUser is false.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
