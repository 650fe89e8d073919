/*
 * Runs a receive-data update through the service, either for the consumers named in the query
 * string or with null when none are given. Each result is shown in a grid row coloured by whether
 * it succeeded.
 */
using eDocument.Server.Administrator.eDocument.Server.Services;
using System;
using System.Drawing;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.Consumer
{
    using UpdateReceiveDataResult = global::eDocument.Server.Administrator.eDocument.Server.Services.UpdateReceiveDataResult;
    public partial class UpdateHttpPost : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!SessionData.IsAdministratorLoggedIn)
                Response.Redirect("~/Forbidden.aspx");

            var service = ServiceLocator.GetService();
            UpdateReceiveDataResult[] results = null;
            // With no ConsumerID parameter, null is passed rather than an empty array.
            if (string.IsNullOrEmpty(Request.QueryString["ConsumerID"]))
            {
                results = service.UpdateReceiveData(null);
            }
            else
            {
                // ConsumerID is a comma-separated GUID list. Empty entries are dropped, so "a,,b"
                // yields two IDs, and any non-GUID entry throws FormatException.
                var consumerIDs = Request.QueryString["ConsumerID"].Split(
                    new char[] { ',' }, 
                    StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => new Guid(s))
                    .ToArray();
                results = service.UpdateReceiveData(consumerIDs);
            }
            gridResults.DataSource = results;
            gridResults.DataBind();
        }

        protected void gridResults_OnDataBound(object sender, GridViewRowEventArgs e)
        {

            // Header, footer and other non-data rows carry no result and are skipped.
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;

            var result = e.Row.DataItem as UpdateReceiveDataResult;
            if(!result.IsSuccess)
            {
                e.Row.BackColor = Color.Red;
                e.Row.ForeColor = Color.White;
            }
            else
            {
                e.Row.BackColor = Color.GreenYellow;
            }
        }
    }
}
