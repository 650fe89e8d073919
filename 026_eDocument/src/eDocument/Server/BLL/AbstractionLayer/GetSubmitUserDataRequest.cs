/*
 * Carries the submit user whose data is exported. Validation stops at the first failure: the base
 * request checks, then a null SubmitUser, then a null or zero-length username. A username of only
 * spaces passes, and the messages name GetUserDataRequest.
 */
using eDocument.Model;
using eDocument.Server.Model;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class GetSubmitUserDataRequest : Model.Requests.Request
    {
        public global::eDocument.Server.Model.SubmitUser SubmitUser { get; set; }

        public override ValidateResult Validate()
        {
            var result = base.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            if (SubmitUser == null)
            {
                return new ValidateResult(false, "GetUserDataRequest.SubmitUser cannot be null.");
            }

            if (SubmitUser.Username == null || SubmitUser.Username != null && SubmitUser.Username.Length == 0)
            {
                return new ValidateResult(false, "GetUserDataRequest.SubmitUser.Username cannot be null or empty string.");
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
