/*
 * Keeps the SAML session index and a refreshed flag in the current ASP.NET session, each under a
 * fixed key.
 */
using System.Web;

namespace ALDEFEN.MinID.Core
{
    public static class Session
    {
        private const string sessionIndexKey = "_syvavan.minid.sessionindex";
        private const string hasRefreshedKey = "_syvavan.minid.hasrefreshed";

        internal const string NoSession = "no_session";

        public static bool HasRefreshed
        {
            get
            {
                // Reads false when the flag was never set or holds anything other than a boolean
                // true.
                return (HttpContext.Current.Session[hasRefreshedKey] is bool && (bool)HttpContext.Current.Session[hasRefreshedKey]);
            }
            set
            {
                HttpContext.Current.Session[hasRefreshedKey] = value;
            }
        }

        public static string SessionIndex
        {
            get
            {
                // Returns the placeholder when there is no session, and null when a session exists
                // but no index was stored; the setter drops the value when there is no session.
                if (HttpContext.Current.Session == null)
                    return NoSession;
                else
                    return HttpContext.Current.Session[sessionIndexKey] as string;
            }
            set
            {
                if (HttpContext.Current.Session == null)
                    return;
                HttpContext.Current.Session[sessionIndexKey] = value;
            }
        }
    }
}
