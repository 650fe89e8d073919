/*
 * Shows, for the consumer held in the session, which consumers the administrator service's
 * post-URL check returns as successes and which as failures. Page_Load asks the service once,
 * writes the three counts to labels, binds each list to its own grid and reduces each list to a
 * string of consumer IDs for the markup. All of this runs inside a Stopwatch whose callback
 * records the elapsed time. A final DataBind then pushes the page's properties into its binding
 * expressions.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Brevity;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Consumer
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    using ConsumerWithPostUrlResponse = global::eDocument.Server.Administrator.eDocument.Server.Services.ConsumerWithPostUrlResponse;
    public class ConsumerWithHttpPostUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label lblFailedCount;
        protected System.Web.UI.WebControls.Label lblOkCount;
        protected System.Web.UI.WebControls.Label lblAllCount;
        protected System.Web.UI.WebControls.GridView gridFailures;
        protected System.Web.UI.WebControls.GridView gridSuccess;
        
        protected string FailedIds { get; set; }
        protected string OkIds { get; set; }
        protected int ElapsedSeconds { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The callback rounds the span's TotalSeconds with Convert.ToInt32, which rounds to
            // the nearest whole number and sends halves to the even side: 2.6 becomes 3, 2.5
            // becomes 2.
            using (new Stopwatch(span => ElapsedSeconds = Convert.ToInt32(span.TotalSeconds)))
            {

                // Response.Redirect with a single argument ends the response, so a visitor who is
                // not an administrator never reaches the service call.
                if (!SessionData.IsAdministratorLoggedIn) Response.Redirect("~/Forbidden.aspx");

                AdministratorService service = ServiceLocator.GetService();

                ConsumerWithPostUrlResponse response = service.GetConsumerWithPostUrl(SessionData.ConsumerID);

                int okCount = response.Success.Count(), failedCount = response.Failures.Count();
                lblAllCount.Text = (okCount + failedCount).ToString(CultureInfo.InvariantCulture);
                lblOkCount.Text = okCount.ToString(CultureInfo.InvariantCulture);
                lblFailedCount.Text = failedCount.ToString(CultureInfo.InvariantCulture);

                gridFailures.DataSource = response.Failures;
                gridFailures.DataBind();

                gridSuccess.DataSource = response.Success;
                gridSuccess.DataBind();

                // Each list is reduced to the ConsumerID of every entry, passed through Join with
                // a comma for use in the markup.
                FailedIds = response.Failures.Select(url => url.ConsumerID.ToString()).Join(",");
                OkIds = response.Success.Select(url => url.ConsumerID.ToString()).Join(",");
            }

            // Called outside the using block, after FailedIds and OkIds have been set, so the
            // markup's binding expressions see them.
            DataBind();
        }
    }
}
