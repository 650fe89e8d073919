/*
 * Runs the statistics search for the session's consumer and fills the grid with the submitted
 * instances the service returns. Update builds the request from the session's credentials, a new
 * RequestID and the filter that SearchCriteria produces. When the service refuses, the refusal
 * message is shown instead.
 */
using System;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator
{
    /// <summary>
    /// The statistics search's list of the instances submitted in the criteria's period, as the
    /// statistics service returns them. PnlWarn tells when the service refuses the search.
    /// </summary>
    public class SearchInstanceResult : System.Web.UI.UserControl
    {
        protected GridView gridInstances;
        protected Label lblWarn;
        public Panel PnlWarn;

        /// <summary>
        /// Must be set before Update; Update calls GetFilterCriteria on it without a null check.
        /// </summary>
        public SearchCriteria SearchCriteria { get; set; }

        public void Update()
        {
            AdministratorService srv = ServiceLocator.GetService();
            var request = new GetStatInstancesRequest
            {
                Credentials = new Credentials { Username = SessionData.Consumer.Username, Password = SessionData.Consumer.Password },
                RequestID = Guid.NewGuid().ToString(),
                ConsumerID = SessionData.Consumer.Id,
                FilterCriteria = SearchCriteria.GetFilterCriteria()
            };
            GetStatInstancesResponse response = srv.GetStatInstances(request);
            if (!response.IsSuccess)
            {
                // Nothing in this control hides PnlWarn again, so after one refusal it stays
                // visible on later successful searches.
                PnlWarn.Visible = true;
                lblWarn.Text = response.Message;
                gridInstances.DataSource = null;
            }
            else
            {
                gridInstances.DataSource = response.SubmittedInstance;
            }
            // Called in both branches, so a refused search empties the grid instead of leaving the
            // earlier rows.
            gridInstances.DataBind();
        }
    }
}
