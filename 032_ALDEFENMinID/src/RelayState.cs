/*
 * Holds a return URL plus optional extra state, and provides two IRelayState stores that hand out
 * a key on Add and give back the stored RelayState on Remove. One store keeps only the URL in a
 * single fixed-name cookie; the other keeps the whole object in session state under a new GUID
 * key.
 */
using System;

namespace ALDEFEN.MinID
{
    /// <summary>
    /// Represents a RelayState that is sent and returned from MinID.
    /// </summary>
    [Serializable]
    public class RelayState
    {
        /// <summary>
        /// The URL of the resource requested. This is where the application will be redirected after successful authentication.
        /// </summary>
        public string ResourceURL { get; set; }

        /// <summary>
        /// Here you can store session information (useful when it can't be stored in the session, and cookies too small)
        /// </summary>
        public object AdditionalState { get; set; }
        
        public RelayState(string resourceURL, object additionalState)
        {
            ResourceURL = resourceURL;
            AdditionalState = additionalState;
        }
    }

    /// <summary>
    /// Stores the ResourceURL on a cookie basis
    /// </summary>
    public class RelayStateCookie : IRelayState
    {
        public string Add(RelayState relayState)
        {
            // The GUID is returned as the key, but Remove always reads the one _returnUrl cookie.
            // As a result AdditionalState is not kept, and a later Add replaces an earlier URL.
            var key = Guid.NewGuid().ToString();
            System.Web.HttpContext.Current.Response.Cookies.Add(new System.Web.HttpCookie("_returnUrl", relayState.ResourceURL));
            return key;
        }

        public RelayState Remove(string key)
        {
            var cookie = System.Web.HttpContext.Current.Request.Cookies.Get("_returnUrl");
            // No cookie on the request means nothing was stored, so null is returned.
            if (cookie == null) return null;

            System.Web.HttpContext.Current.Response.Cookies.Remove("_returnUrl");
            return new RelayState(cookie.Value, null);
        }
    }

    /// <summary>
    /// Stores the ResourceURL on a session basis
    /// </summary>
    public class RelayStateSession : IRelayState
    {
        public string Add(RelayState relayState)
        {
            var key = Guid.NewGuid().ToString();
            System.Web.HttpContext.Current.Session.Add(key, relayState);
            return key;
        }

        public RelayState Remove(string key)
        {
            // An unknown key gives null, because the session returns null and casting null to
            // RelayState succeeds.
            var relayState = (RelayState)System.Web.HttpContext.Current.Session[key];
            System.Web.HttpContext.Current.Session.Remove(key);
            return relayState;
        }
    }
}
