/*
 * Save request that adds submit user rules to the inherited persistence checks: after those pass,
 * IgnoreSubmitUser returns valid at once, otherwise a SubmitUser with a non-empty Username is
 * required.
 */
using eDocument.Model;

namespace eDocument.Server.Model.Requests
{
    // ReSharper disable once ClassNeverInstantiated.Global
    public sealed class SavevlaRenInstanceRequest : PersistEDocumentInstanceRequest
    {
        public override ValidateResult Validate()
        {
            var b = base.Validate();
            if (!b.IsValid)
            {
                return b;
            }

            // SubmitUser and IgnoreSubmitUser are inherited; when the flag is set, a missing
            // SubmitUser is accepted.
            if (IgnoreSubmitUser) return new ValidateResult(true, string.Empty);
            if (SubmitUser == null)
            {
                return new ValidateResult(false, "SavevlaRenInstanceRequest.SubmitUser cannot be null.");
            }

            if (SubmitUser.Username == null || SubmitUser.Username != null && SubmitUser.Username.Length == 0)
            {
                return new ValidateResult(false, "SavevlaRenInstanceRequest.SubmitUser.Username cannot be null or empty string.");
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
