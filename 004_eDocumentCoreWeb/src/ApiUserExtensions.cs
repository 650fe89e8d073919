/*
 * Maps an ID-porten login result onto an ApiUser, and uses the reservation flag and identity
 * provider to decide whether contact details are copied.
 */
#region

using System;
using ALDEFEN.MinID.Core;

#endregion

namespace eDocument.Core.Web
{
    public static class ApiUserExtensions
    {
        public static bool HasGivenConscent(AuthenticatedArgs args)
        {
            // True only when reservasjon reads "NEI" in any casing, such as "nei". A null or empty
            // value gives false.
            return !string.IsNullOrEmpty(args.reservasjon) && args.reservasjon?.ToUpperInvariant() == "NEI";
        }

        public static ApiUser FromIdPortenAuthenticatedArgs(this AuthenticatedArgs args)
        {
            if (args == null) throw new ArgumentNullException("args");
            var userId = args.uid;
            var apiUser = new ApiUser(ApiUser.GetHashedUserId(userId));
            apiUser.Id = userId;

			apiUser.SocialSecurityNumber = userId;

            apiUser.Culture = args.culture;
            apiUser.SecurityLevel = args.securitylevel;
            // RelayState carries the idle timeout. A null value gives 0, and non-numeric text
            // throws FormatException.
            apiUser.IdleTimeoutMinutes = Convert.ToInt32(args.RelayState);
            apiUser.SessionIndex = args.sessionIndex;

            apiUser.HasGivenConscent = HasGivenConscent(args);

            apiUser.IdentityProvider = args.IdentityProvider;
			apiUser.DisplayName = args.displayName;
			apiUser.InnerToken = args.Xml;
			
			// MinID users get e-mail and phone only when they have given consent. Any other
			// provider, or none, always passes them on.
			if (apiUser.IdentityProvider != null && apiUser.IdentityProvider.ToUpperInvariant() == "MINID")
			{
				if (apiUser.HasGivenConscent)
				{
					apiUser.EMail = args.email;
					apiUser.MobilePhone = args.mobilePhone;
				}
			}
			else
			{
				apiUser.EMail = args.email;
				apiUser.MobilePhone = args.mobilePhone;
			}
            return apiUser;
        }
    }
}
