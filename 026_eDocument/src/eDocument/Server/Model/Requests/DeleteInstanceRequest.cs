/*
 * Adds a DeleteCoreModel flag to the instance lookup request and tightens its validation. After
 * the inherited checks pass, SkipAuthorization returns valid at once; otherwise a SubmitUser with
 * a non-empty Username is required even when CoreModel is supplied, which the inherited rules
 * would have accepted.
 */
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    public class DeleteInstanceRequest : GetInstanceDataGenericRequest
    {
        public bool DeleteCoreModel { get; set; }

        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            if (SkipAuthorization) return new ValidateResult(true, string.Empty);
            if (SubmitUser == null)
            {
                return new ValidateResult(false, "DeleteInstanceRequest.SubmitUser cannot be null when CheckSubmitUser is true.");
            }

            if (SubmitUser.Username == null || string.IsNullOrEmpty(SubmitUser.Username))
            {
                return new ValidateResult(false, "DeleteInstanceRequest.SubmitUser.Username cannot be null or empty string when CheckSubmitUser is true.");
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
