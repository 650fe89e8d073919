/*
 * Writes SAML sign-on and logout events as single info lines through a Common.Logging logger,
 * tagging each one with the ASP.NET session id, the client address and the SAML session index. The
 * Status overload turns a SAML Status into "code - message" and passes it to the message overload.
 * For failures with debug logging on, it also writes the status detail nodes as indented XML
 * through OuterXmlFormatted.
 */
using ComponentSpace.SAML2.Protocols;
using Common.Logging;
using ALDEFEN.MinID.Web.Modules;
using System;
using System.Reflection;
using System.Text;
using System.Web;
using System.Xml;

namespace ALDEFEN.MinID.Core
{
    public static class EventLogger
    {
        public static Logger Logger { get; private set; }

        private const string LogFormat = "[{0}] ({4}) [{2}] [{3}] - SessionIndex: {5} - Message: {6}";

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void SetupLog4Net()
        {

        }

        public static void Log(string message)
        {
            log.Info(message);
        }

        public static void Log(Action action, Result result, string sessionIndex, string message)
        {
            // Requests without an ASP.NET session are still logged, with the placeholder in place
            // of an id.
            string sessionId = "no_session";
            if (HttpContext.Current.Session != null)
                sessionId= HttpContext.Current.Session.SessionID;
            log.Info(string.Format(LogFormat, sessionId, DateTime.Now, action, result, HttpContext.Current.Request.UserHostAddress, sessionIndex, message));
        }

        public static void Log(Action action, Result result, string sessionIndex, Status status)
        {
            string statusMessage = null;
            if (status != null)
            {
                // A null status leaves the message null, and string.Format writes that as empty
                // text, so the line ends with "Message: " and nothing after it.
                statusMessage = string.Format("{0} - {1}", status.StatusCode, status.StatusMessage);
            }
            Log(action, result, sessionIndex, statusMessage);

            if (status != null && result == Result.Failed)
            {
                if (log.IsDebugEnabled)
                {
                    // log the complete detailed status to debug neater
                    XmlDocument doc = new XmlDocument();
                    // One wrapping root element lets LoadXml accept zero, one or many detail
                    // nodes; with two detail elements the document is a single nodelist element
                    // holding both of them.
                    StringBuilder detailStrBuilder = new StringBuilder("<nodelist>");
                    if (status.StatusDetail != null && status.StatusDetail.Details != null)
                    {
                        foreach (XmlNode node in status.StatusDetail.Details)
                        {
                            detailStrBuilder.AppendLine(node.OuterXml);
                        }
                    }
                    detailStrBuilder.AppendLine("</nodelist>");
                    doc.LoadXml(detailStrBuilder.ToString());

                    log.Debug(string.Format("Detailed status: {0}", doc.DocumentElement.OuterXmlFormatted()));
                }
            }
        }

        public enum Action
        {
            SSORequestInited,
            SSOResponse,
            SLOResponse,
            SLORequest,
            SLORequestInited
        }

        public enum Result
        {
            Success,
            Failed
        }
    }
}
