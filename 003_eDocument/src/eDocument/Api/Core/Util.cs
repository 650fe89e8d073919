using eDocument.Core.Model;
using eDocument.Core.Web;

namespace eDocument.Api.Core
{
    /// <summary>
    /// Small steps the save and submit handlers share.
    /// </summary>
    internal static class Util
    {
        /// <summary>
        /// Stamps the model with the signed-in user's id, session and security level, or clears them
        /// for an anonymous caller.
        /// </summary>
        public static void SetIdPortenUser(CoreModel model, ApiUser apiUser)
        {
            model.AuthenticatedUserId = apiUser?.SocialSecurityNumber;
            model.AuthenticatedUserSessionId = apiUser?.SessionIndex;
            model.AuthenticatedUserSecurityLevel = apiUser?.SecurityLevel ?? 0;
        }
    }
}
