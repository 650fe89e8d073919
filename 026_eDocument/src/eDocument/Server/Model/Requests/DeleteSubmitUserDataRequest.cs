/*
 * Describes which data to remove for one submit user: saved instances, submitted instances,
 * prefill data and the user record, each chosen by its own flag. Validation requires only
 * credentials and a SubmitUser with a non-empty Username, so a request with every flag false still
 * passes.
 */
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class DeleteSubmitUserDataRequest : CoreServiceRequest
    {
        public SubmitUser SubmitUser { get; set; }
        public bool DeleteSavedInstances { get; set; }
        public bool DeleteSubmittedInstances { get; set; }
        public bool DeletePrefillData { get; set; }
        public bool DeleteSubmitUser { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            // The case guards run top to bottom, so the null check on SubmitUser comes before the
            // guard that reads its Username.
            switch (true)
            {
                case true when SubmitUser == null:
                    return new ValidateResult(false, "DeleteSubmitUserDataRequest.SubmitUser cannot be null.");
                case true when SubmitUser.Username == null || SubmitUser.Username != null && SubmitUser.Username.Length == 0:
                    return new ValidateResult(false, "DeleteSubmitUserDataRequest.SubmitUser.Username cannot be null or empty string.");
                default:
                    return new ValidateResult(true, string.Empty);
            }
        }
    }
}
