/*
 * Runs SAML single logout by HTTP redirect, against the default identity provider or Feide.
 * RequestLogout starts a logout from this service: it builds a LogoutRequest, saves the return URL
 * in a relay-state store and redirects the browser to the provider with a signed request.
 * LogoutResponseRedirect later takes the provider's answer, signs the user out locally and returns
 * the saved URL. LogoutRequestRedirect handles a logout the provider starts and answers it with a
 * signed success response. Settings come from Config.Instance and the signing key from
 * MessageSignature, while local sign-out goes through Manager and Session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Contexts;
using System.Xml;
using ComponentSpace.SAML2;
using ComponentSpace.SAML2.Assertions;
using ComponentSpace.SAML2.Profiles.SingleLogout;
using Common.Logging;
using ComponentSpace.SAML2.Protocols;
using ALDEFEN.MinID.Core;
using System.Web;

namespace ALDEFEN.MinID
{
    public class SingleLogout
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static SingleLogout _instance;

        private SingleLogout()
        {
        }

        /// <summary>
        /// Created lazily on first use; the instance holds no state, so all callers get the same
        /// behaviour.
        /// </summary>
        public static SingleLogout Instance => _instance ?? (_instance = new SingleLogout());

        public void RequestLogout(string provider, System.Web.HttpResponse response, Uri returnUrl, string sessionIndex = null)
        {
            IRelayState relayStore = null;
            // Without a session the relay state goes into a cookie; LogoutResponseRedirect picks
            // its store by the same rule and must find the entry there.
            if (HttpContext.Current.Session == null)
                relayStore = new RelayStateCookie();
            else
                relayStore = new RelayStateSession(); //could cause issues if we use different relaystore for request and response

            // Checked before anything is built or sent, so a relative URL such as /home throws an
            // ArgumentException and no redirect happens.
            if (!returnUrl.IsAbsoluteUri)
            {
                throw new ArgumentException($"Url must be absolute. Value is : {returnUrl}", nameof(returnUrl));
            }           
            LogoutRequest logoutRequest = new LogoutRequest();
            var slRedirectUrlTarget = Config.Instance.SLRedirectUrl;
            // Only the exact string "Feide" selects the Feide entity ID, endpoint and transient
            // NameID; any other provider, null included, gets the default endpoint and EntityID.
            if (provider == "Feide")
            {
                slRedirectUrlTarget = Config.Instance.SLRedirectUrlFeide;

                LogoutRequest logoutRequest2 = new LogoutRequest();
                logoutRequest2.Destination = slRedirectUrlTarget;
                logoutRequest2.Issuer = new Issuer(Config.Instance.EntityIDFeide);
                logoutRequest2.NameID = new NameID(Config.Instance.EntityIDFeide, "", "urn:mace:feide.no:services:SERVICE_ID", "urn: oasis:names: tc:SAML: 2.0:nameid - format:transient", "");
                // A session index passed in takes precedence over the one kept in Session.
                logoutRequest2.SessionIndexes = new List<SessionIndex> { new SessionIndex(sessionIndex ?? Session.SessionIndex) };
                logoutRequest = logoutRequest2;
            }
            else 
            { 
                LogoutRequest logoutRequest2 = new LogoutRequest();
                logoutRequest2.Issuer = new Issuer(Config.Instance.EntityID);
                logoutRequest2.Destination = slRedirectUrlTarget;
                logoutRequest2.NameID = new NameID(Config.Instance.EntityID);
                logoutRequest2.SessionIndexes = new List<SessionIndex> { new SessionIndex(sessionIndex ?? Session.SessionIndex) };
                logoutRequest = logoutRequest2;
            }

            XmlElement logoutRequestXmlElement = logoutRequest.ToXml();
            // The token returned here travels to the identity provider and comes back with its
            // response, where it is exchanged for this return URL.
            var relayState = relayStore.Add(new RelayState(returnUrl.ToString(), null));

            log.Debug($"Sending LogoutRequest to slUrl={Config.Instance.SLRedirectUrl}\n" +
                $"LogoutRequest:\n{logoutRequestXmlElement.OuterXmlFormatted()}\n" +
                $"ReturnUrl:\n{returnUrl}\nRelayState:\n{relayState}");

            EventLogger.Log(EventLogger.Action.SLORequestInited, EventLogger.Result.Success, 
                string.Join(",", logoutRequest.SessionIndexes.Select(si => si.Index).ToArray()), string.Empty);

            //Redirect to Idp
            SingleLogoutService.SendLogoutRequestByHTTPRedirect(response, slRedirectUrlTarget, logoutRequestXmlElement,
                relayState, MessageSignature.GetCertificate().PrivateKey);
        }

        /// <summary>
        /// Handles a logout started by the identity provider: the incoming relay state is echoed
        /// unchanged, and the response always goes to the default SLRedirectUrl under the default
        /// EntityID.
        /// </summary>
        public void LogoutRequestRedirect(System.Web.HttpResponse response, System.Web.HttpRequest request)
        {
            //receive request and sign
            SingleLogoutService.ReceiveLogoutRequestByHTTPRedirect(request, out var requestXmlElement,
                out var relayState, out var requestSigned, null);
            MessageSignature.Verify(requestXmlElement);
            LogoutRequest logoutRequest = new LogoutRequest(requestXmlElement);
            log.Debug(
                $"LogoutRequest:\n{logoutRequest.ToXml().OuterXmlFormatted()}\nRelayState={relayState}\nSigned={requestSigned}");

            //log out from soruce portal.
            Manager.Instance.OnSignedOut();
            // Cleared right after the local sign-out so the stored index does not outlive the
            // logout.
            Session.SessionIndex = null;

            // The request's reason is logged alongside its session indexes.
            EventLogger.Log(EventLogger.Action.SLORequest, EventLogger.Result.Success, 
                string.Join(",", logoutRequest.SessionIndexes.Select(si => si.Index).ToArray()), logoutRequest.Reason);

            //response to Provider
            LogoutResponse logoutResponse = new LogoutResponse
            {
                InResponseTo = logoutRequest.ID,
                Issuer = new Issuer(Config.Instance.EntityID),
                Destination = Config.Instance.SLRedirectUrl,

                Status = new Status
                {
                    StatusCode = new StatusCode() { Code = "urn:oasis:names:tc:SAML:2.0:status:Success" },
                    StatusMessage = new StatusMessage("Successfully logged out from service")
                }
            };

            // The response carries the request's ID in InResponseTo and a fixed Success status,
            // since the local sign-out above has already happened.
            XmlElement logoutResponseXmlElement = logoutResponse.ToXml();

            log.Debug($"Send LogoutResponse back to Idp.\n{logoutResponseXmlElement}");

            //Redirect to Idp
            SingleLogoutService.SendLogoutResponseByHTTPRedirect(response, Config.Instance.SLRedirectUrl, logoutResponseXmlElement,
                relayState, MessageSignature.GetCertificate().PrivateKey);
        }

        /// <summary>
        /// Completes a logout this service started and returns the ResourceURL stored by
        /// RequestLogout, which the handler then redirects to.
        /// </summary>
        public string LogoutResponseRedirect(System.Web.HttpRequest request)
        {
            IRelayState relayStore = null;
            if (HttpContext.Current.Session == null)
                relayStore = new RelayStateCookie();
            else
                relayStore = new RelayStateSession();
            //receive response and sign
            SingleLogoutService.ReceiveLogoutResponseByHTTPRedirect(request, out var responseXmlElement,
                out var relayState, out var responseSigned, null);
            LogoutResponse logoutResponse = new LogoutResponse(responseXmlElement);
            log.Debug(
                $"LogoutResponse:\n{logoutResponse.ToXml().OuterXmlFormatted()}\nRelayState={relayState}\n,Signed={responseSigned}");
            // Read before it is cleared below so the event log can still record it.
            var sessionIndex = Session.SessionIndex;

            //log out from source
            Manager.Instance.OnSignedOut();
            // Local sign-out happens whatever status the provider returned; the status only
            // decides whether the event is logged as success or failure.
            Session.SessionIndex = null;
            
            //get redirect path and redirect
            var retVal = relayStore.Remove(relayState);

            EventLogger.Log(EventLogger.Action.SLOResponse, logoutResponse.IsSuccess() ? EventLogger.Result.Success : EventLogger.Result.Failed,
                sessionIndex, logoutResponse.Status);

            return retVal.ResourceURL;
        }
    }
}
