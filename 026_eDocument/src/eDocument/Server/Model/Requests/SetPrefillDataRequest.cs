/*
 * Carries prefill data to store for a submit user under a subscriber consumer; validation requires
 * credentials, a SubmitUser and a non-empty PrefillData array.
 */
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class SetPrefillDataRequest : CoreServiceRequest
    {
        public SubmitUser SubmitUser { get; set; }
        public PrefillData[] PrefillData { get; set; }
        public System.Guid SubscriberConsumerID { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            switch (true)
            {
                // Only a null SubmitUser is rejected; its Username is not checked here, unlike the
                // other submit user requests.
                case true when SubmitUser == null:
                    return new ValidateResult(false, "SetPrefillDataRequest.SubmitUser cannot be null.");
                // The null test precedes the length test so that reading Length never hits a null
                // array.
                case true when PrefillData == null:
                    return new ValidateResult(false, "SetPrefillDataRequest.PrefillData cannot be null.");
                case true when PrefillData.Length == 0:
                    return new ValidateResult(false, "SetPrefillDataRequest.PrefillData.Length cannot be 0.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
