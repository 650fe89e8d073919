/*
 * Public entry point for applications: a lazily created singleton that starts logins and logouts
 * and raises the Authenticated and SignedOut events. Login overloads funnel into
 * AuthenticateRequest.RequestLogin with a context class from AuthnContextClassRefFactory, after
 * ValidateEventHandlers confirms both events have subscribers. Logout overloads go to
 * SingleLogout. AssertionConsumer calls back into OnAuthenticated and DecodeRelayState, and the
 * encode/decode pair both read their key and IV from Config.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Common.Logging;
using ComponentSpace.SAML2.Assertions;
using ALDEFEN.MinID.Core;

namespace ALDEFEN.MinID
{
    public class Manager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static Manager _instance;
        /// <summary>
        /// Both events must have at least one subscriber before a login can start; see
        /// ValidateEventHandlers.
        /// </summary>
        public event EventHandler<AuthenticatedArgs> Authenticated;
        public event EventHandler SignedOut;

        private Manager() { }

        public static Manager Instance
        {
            get
            {
                // The instance lives as long as the static field, so subscriptions made on it
                // persist across requests.
                return _instance ?? (_instance = new Manager());
            }
        }

        internal void OnAuthenticated(AuthenticatedArgs args)
        {
            // With no subscriber nothing happens; a handler exception is logged and rethrown so it
            // surfaces in the login request being processed.
            if (Authenticated != null)
            {
                try
                {
                    Authenticated(this, args);
                }
                catch(Exception e)
                {
                     Log.Error("Error in EventHandler for 'Authenticated'", e);
                    throw;
                }
                
            }
            
        }   

        /// <summary>
        /// Same contract as OnAuthenticated, for the SignedOut event.
        /// </summary>
        internal void OnSignedOut()
        {
            if (SignedOut != null)
            {
                try
                { 
                    SignedOut(this, EventArgs.Empty);
                }
                catch(Exception e)
                {
                    Log.Error("Error in EventHandler for 'SignedOut'", e);
                    throw;
                }
                
            }
        }

        /// <summary>
        /// Authenticate with the current URL as ReturnUrl
        /// </summary>
        public void Authenticate()
        {
            Authenticate(HttpContext.Current.Request.Url);
        }

        /// <summary>
        /// Authenticate with the specific URL as ReturnUrl
        /// </summary>
        public void Authenticate(Uri returnUrl)
        {
            // Defaults to security level 3, the password context, with no on-behalf-of value and
            // no caller relay state.
            Authenticate(returnUrl, 3, null, null); //Password authentication
        }

        public void Authenticate(string provider, Uri returnUrl)
        {
            Authenticate(provider, returnUrl, 3, null, null); //Password authentication
        }

        /// <summary>
        /// Authenticate with the current URL as ReturnUrl
        /// </summary>
        [Obsolete("Use securityLevel instead", true)]
        public void Authenticate(LoginMethod loginMethod)
        {
            Authenticate(HttpContext.Current.Request.Url, loginMethod);
        }

        /// <summary>
        /// Authenticate with the specific URL as ReturnUrl
        /// </summary>
        [Obsolete("Use securityLevel instead", true)]
        public void Authenticate(Uri returnUrl, LoginMethod loginMethod, string onBehalfOf = null)
        {
            ValidateEventHandlers();

            AuthnContextClassRef authnContextClassRef = AuthnContextClassRefFactory.FromLoginMethod(loginMethod);
            AuthenticateRequest.RequestLogin("MinID", HttpContext.Current.Response, returnUrl, authnContextClassRef, onBehalfOf);
        }

        /// <summary>
        /// Authenticate with the current URL as ReturnUrl
        /// </summary>
        public void Authenticate(int securityLevel)
        {
            Authenticate(HttpContext.Current.Request.Url, securityLevel);
        }

        /// <summary>
        /// Authenticate with the specific URL as ReturnUrl
        /// </summary>
        public void Authenticate(Uri returnUrl, int securityLevel, string onBehalfOf = null, string relayState = null)
        {
            ValidateEventHandlers();

            AuthnContextClassRef authnContextClassRef = AuthnContextClassRefFactory.FromLevel(securityLevel);
            AuthenticateRequest.RequestLogin("MinID", HttpContext.Current.Response, returnUrl, authnContextClassRef, onBehalfOf, relayState);
        }

        public void Authenticate(string provider, Uri returnUrl, int securityLevel, string onBehalfOf = null, string relayState = null)
        {
            ValidateEventHandlers();

            AuthnContextClassRef authnContextClassRef = null;

            // Feide requests carry no authentication context, so the level is mapped only for
            // other providers; an unsupported level still throws for those.
            if(provider != "Feide")
                authnContextClassRef = AuthnContextClassRefFactory.FromLevel(securityLevel);

            AuthenticateRequest.RequestLogin(provider, HttpContext.Current.Response, returnUrl, authnContextClassRef, onBehalfOf, relayState);
        }

        /// <summary>
        /// Log out
        /// </summary>
        public void Signout(string sessionIndex = null)
        {
            ValidateEventHandlers();

            // Delegates to the provider-specific overload with the current request URL as the
            // return URL.
            Signout("MinID", HttpContext.Current.Request.Url, sessionIndex);
        }

        /// <summary>
        /// Log out
        /// </summary>
        public void Signout(Uri returnUrl, string sessionIndex = null)
        {
            SingleLogout.Instance.RequestLogout("MinID", HttpContext.Current.Response, returnUrl, sessionIndex);
        }


        public void Signout(string provider, string sessionIndex = null)
        {
            ValidateEventHandlers();

            Signout(provider, HttpContext.Current.Request.Url, sessionIndex);
        }

        public void Signout(string provider, Uri returnUrl, string sessionIndex = null)
        {
            SingleLogout.Instance.RequestLogout(provider, HttpContext.Current.Response, returnUrl, sessionIndex);
        }

        /// <summary>
        /// Throws when either Authenticated or SignedOut has no subscriber, so a login fails before
        /// the browser is redirected to the identity provider.
        /// </summary>
        internal void ValidateEventHandlers()
        {
            if (Authenticated == null)
            {
                throw new Exception(string.Format("event {0}.{1} is not handled", typeof(Manager).FullName, "Authenticated"));
            }

            if (SignedOut == null)
            {
                throw new Exception(string.Format("event {0}.{1} is not handled", typeof(Manager).FullName, "SignedOut"));
            }
        }

        public void Validate()
        {
            Validator.SetupAndValidate();
        }

        /// <summary>
        /// Signed in means a current context with session state and a non-null
        /// Session.SessionIndex, which AssertionConsumer sets on success and clears on failure.
        /// </summary>
        public bool IsAuthenticated()
        {
            return HttpContext.Current != null && HttpContext.Current.Session != null && Session.SessionIndex != null;
        }


        /// <summary>
        /// Encodes relayState using the SymAlgKey and SymAlgIv from the config. If null or whitespace is supplied to either the SymAlgKey or
        /// SymAlgIV property; No encryption is done and the relayState is only URL encoded.
        /// </summary>
        /// <param name="relayState"></param>
        /// <returns></returns>
        internal string EncodeRelayState(string relayState)
        {
            SymmetricAlgorithm symmetricAlgorithm = GetSymmetricAlgorithm();
            if (symmetricAlgorithm == null) return HttpUtility.UrlEncode(relayState);

            // The algorithm is disposed after this single use; each call builds a new one from
            // configuration.
            using (symmetricAlgorithm)
            {
                byte[] relayStateBytes = Encoding.UTF8.GetBytes(relayState);
                ICryptoTransform transform = symmetricAlgorithm.CreateEncryptor();
                // Rijndael's default CBC mode with PKCS7 padding encrypts the UTF-8 bytes, and the
                // ciphertext is returned as Base64. For example, a 40-byte relay state pads to 48
                // bytes, which gives 64 Base64 characters.
                var encodedBytes = transform.TransformFinalBlock(relayStateBytes, 0, relayStateBytes.Length);
                return Convert.ToBase64String(encodedBytes);
            }
        }

        /// <summary>
        /// Decodes relayState using the SymAlgKey and SymAlgIv from the config. If null or whitespace is supplied to either the SymAlgKey or
        /// SymAlgIV property; No decryption is done and the relayState is only URL decoded.
        /// </summary>
        /// <param name="encodedRelayState"></param>
        /// <returns></returns>
        internal string DecodeRelayState(string encodedRelayState)
        {
            SymmetricAlgorithm symmetricAlgorithm = GetSymmetricAlgorithm();
            if (symmetricAlgorithm == null) return HttpUtility.UrlDecode(encodedRelayState);

            using (symmetricAlgorithm)
            {
                // Reverses EncodeRelayState. The input must be Base64 text produced with the same
                // key and IV, otherwise Base64 parsing or decryption can throw.
                byte[] relayStateBytes = Convert.FromBase64String(encodedRelayState);
                ICryptoTransform transform = symmetricAlgorithm.CreateDecryptor();
                var encodedBytes = transform.TransformFinalBlock(relayStateBytes, 0, relayStateBytes.Length);
                return Encoding.UTF8.GetString(encodedBytes);
            }
        }

        private SymmetricAlgorithm GetSymmetricAlgorithm()
        {
            // Encryption is used only when both SymAlgKey and SymAlgIV have non-whitespace values.
            // Both are Base64 and must decode to lengths the Rijndael Key and IV setters accept,
            // such as a 32-byte key and a 16-byte IV.
            bool useSymmetricAlgorithm = !string.IsNullOrWhiteSpace(Config.Instance.SymAlgKey) && !string.IsNullOrWhiteSpace(Config.Instance.SymAlgIV);
            if (!useSymmetricAlgorithm) return null;

            return new RijndaelManaged
                   {
                       Key = Convert.FromBase64String(Config.Instance.SymAlgKey),
                       IV = Convert.FromBase64String(Config.Instance.SymAlgIV)
                   };
        }
    }
}
