/*
 * Shows a super user's task dashboard with two status panels, one for pending license change
 * requests and one for organizations awaiting super-admin verification. Page_Load stops when
 * Authorizor.IsAuthorized rejects the caller. Otherwise each method opens its own read-only
 * context, counts rows and colours its panel yellow when work is waiting.
 */
using eDocument.Core.Web;
using eDocument.Model;
using System;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

namespace eDocument.Server.Administrator.User
{
    public class HomeSuperUser : System.Web.UI.Page
    {
        protected Panel pnlNewCustomers;
        protected Label lblNewCustomers;
        protected HyperLink lnkNewCustomers;
        protected Panel pnlLicenseChangeRequests;
        protected Label lblLicenseChangeRequests;
        protected HyperLink lnkLicenseChangeRequests;
        protected Panel pnlVapour;
        protected Label lblVapourMessage;
        protected Panel pnlAborted;
        protected Label lblAbortedMessage;
        protected HyperLink lnkGotoAborted;
        protected HyperLink lnkGotoMissing;

        protected void Page_Load(object sender, EventArgs e)
        {
			if (!Authorizor.IsAuthorized(false, false))
				return;
			
			LicenseChangeRequests();
            NewCustomers();
        }

		public void NewCustomers()
		{
			using (var db = new PriroroContext())
			{
				// A customer counts as new only when it needs verification and is not yet verified
				// by a super admin.
				var customersWithoutVerification = db.Customers.AsNoTracking()
					.Where(c => c.NeedsSuperAdminVerification && !c.IsVerifiedBySuperAdmin);
				if (!customersWithoutVerification.Any())
				{
					lblNewCustomers.Text = "Alle organisasjoner er verifisert.";
					pnlNewCustomers.BackColor = System.Drawing.Color.LightGreen;
					lnkNewCustomers.Visible = false;
				}
				else
				{
					// Count() runs a second query on the same deferred filter after Any() has
					// already run one.
					lblNewCustomers.Text = $"{customersWithoutVerification.Count()} nye kunder må verifiseres.";
					pnlNewCustomers.BackColor = System.Drawing.Color.Yellow;
					lnkNewCustomers.Visible = true;
				}
			}
		}

		/// <summary>
		/// Update the text within the different tasks
		/// </summary>
        public void LicenseChangeRequests()
        {
            using (var db = new PriroroContext())
            {
				var lcq = db.LicenseChangeRequests.AsNoTracking();
                // Every row in LicenseChangeRequests counts as unhandled, since no status filter
                // is applied.
                if (lcq.Any())
                {
					lblLicenseChangeRequests.Text =
						$"{lcq.Count()} ubehandlede forespørsler.";
					pnlLicenseChangeRequests.BackColor = System.Drawing.Color.Yellow;
					lnkLicenseChangeRequests.Visible = true;
				}
                else
                {
					lblLicenseChangeRequests.Text = "Ingen ubehandlede forespørsler.";
					// When no request is pending, the panel turns green and the link keeps
					// whatever visibility the markup gives it.
					pnlLicenseChangeRequests.BackColor = System.Drawing.Color.Green;
				}
            }

        }
    }
}
