#region

using System;
using System.Web;
using System.Web.Security;
using ALDEFEN.MinID;
using ALDEFEN.MinID.Core;

#endregion

namespace eDocument.Core.Web
{

    /// <summary>
    ///     Denne klassen implementerer hendelsene for pålogging og logg av og håndterer dette som er
    ///     nødvendig i vårt system.
    /// </summary>
    public class ALDEFENMinIdEvents
    {
        /// <summary>
        /// The private constructor leaves only the static Setup entry point.
        /// </summary>
        private ALDEFENMinIdEvents()
        {
        }

        /// <summary>
        /// Call once at startup; each call adds the handlers again and they then run twice per
        /// event.
        /// </summary>
        public static void Setup()
        {
            //legg til lyttere for hendelsene
            Manager.Instance.Authenticated += Authenticated;

            Manager.Instance.SignedOut += LoggedOut;            
        }

        private static void LoggedOut(object sender, EventArgs e)
        {
            //fjern autorisasjonen for sesjonen
            FormsAuthentication.SignOut();
            // Requires a live HTTP context and session state, otherwise this throws.
            HttpContext.Current.Session.Abandon();
        }

        private static void Authenticated(object sender, AuthenticatedArgs e)
        {
            //fhv. den store hemmeligheten vår her: Sessjonsvariabelen og FormsAuthentication
            HttpContext.Current.Session["Assertion"] = e.Xml;
            HttpContext.Current.Session["SecurityLevel"] = e.securitylevel;
            // The uid becomes the forms-auth name in a non-persistent cookie, which ends with the
            // browser session.
            FormsAuthentication.SetAuthCookie(e.uid, false);
        }
    }

}
