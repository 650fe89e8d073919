/*
 * Locates one instance by InstanceID, ReferenceNumber or ExternalReferenceID, with an optional
 * subscriber consumer; unlike GetInstanceDataGenericRequest it has no user authorization rules.
 */
using System;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public class GetInstanceRequest : CoreServiceRequest
    {
        public Guid InstanceID { get; set; }
        public string ReferenceNumber { get; set; }
        public string ExternalReferenceID { get; set; }
        public Guid? SubscriberConsumerID { get; set; }
        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            switch (true)
            {
                // Whitespace-only ExternalReferenceID counts as missing, but ReferenceNumber must
                // be null or empty to count as missing.
                case true when InstanceID == Guid.Empty && string.IsNullOrEmpty(ReferenceNumber) && string.IsNullOrWhiteSpace(ExternalReferenceID):
                    return new ValidateResult(false, "GetInstanceRequest.InstanceID is Guid.Empty and ReferenceNumber is not set and ExternalReferenceID is not set- specify either.");
                // ExternalReferenceID may accompany either of the other two; only ID plus
                // reference number is rejected.
                case true when InstanceID != Guid.Empty && !string.IsNullOrEmpty(ReferenceNumber):
                    return new ValidateResult(false, "Both GetInstanceRequest.InstanceID and ReferenceNumber is set - specify either.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
