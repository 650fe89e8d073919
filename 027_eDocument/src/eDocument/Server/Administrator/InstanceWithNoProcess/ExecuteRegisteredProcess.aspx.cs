/*
 * Reads eDocumentInstanceID from the request and parses it as a Guid. It then asks the service
 * from ServiceLocator to execute processes for that instance, using the current session consumer's
 * credentials. The outcome is shown in lblMessage, except that an unparsable id is HTML-encoded
 * and written straight to the response, and the page stops there.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.InstanceWithNoProcess
{
    public partial class ExecuteRegisteredProcess : Page
    {
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Request.Params searches the query string, form, cookies and server variables, so the
            // value need not come from the query string despite the messages.
            var priroRoIdParm = Page.Request.Params["eDocumentInstanceID"];
            if (priroRoIdParm != null)
            {
                var priroRoId = Guid.Empty;
                try
                {
                    // new Guid(string) throws on malformed text, and the catch returns before any
                    // service call is made.
                    priroRoId = new Guid(priroRoIdParm);
                }
                catch (Exception ex)
                {
                    Response.Write("Invalid parameter eDocumentInstanceID in querystring: " + Server.HtmlEncode(priroRoIdParm) + " - " + Server.HtmlEncode(ex.Message));
                    return;
                }
                var request = new ExecuteProcessRequest();
                request.Credentials = new Credentials();

                request.Credentials.Username = SessionData.CurrentConsumer.Username;
                request.Credentials.Password = SessionData.CurrentConsumer.Password;

                // A fresh random RequestID is created on each load, so reloading the page sends a
                // request with a new ID.
                request.RequestID = Guid.NewGuid().ToString();
                request.InstanceID = priroRoId;
                // Only the instance identifies the work, and ProcessID is sent as Guid.Empty.
                request.ProcessID = Guid.Empty;

                var service = ServiceLocator.GetService();
                var response = service.ExecuteProcess(request);

                if (response.IsSuccess)
                {
                    lblMessage.Text = "Kjørte prosess(er)..";
                }
                else
                {
                    lblMessage.Text = string.Format("Execution failed: {0}", response.Message);
                }
            }
            else
            {
                lblMessage.Text = "Missing parameter eDocumentInstanceID in querystring.";
            }
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
