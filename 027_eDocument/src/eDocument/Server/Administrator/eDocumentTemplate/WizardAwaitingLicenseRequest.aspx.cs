/*
 * Shown while a wizard waits for license changes. Its Edit button rolls that wait back and returns
 * the user to the first wizard step.
 */
using eDocument.Model;
using System;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public class WizardAwaitingLicenseRequest : System.Web.UI.Page
    {
        protected Button btnEdit;
        protected Button btnPublish;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
        }

        /// <summary>
        /// Clears the awaiting flag, deletes the license change request recorded in the wizard JSON
        /// and removes its id from that JSON. Both changes are saved in one SaveChanges before
        /// redirecting with the same id. Single throws if the subscription or the request is
        /// missing, including when the stored request id is null.
        /// </summary>
        protected void btnEdit_OnClick(object sender, EventArgs e)
        {
            //Roll back changes on subscription and approval (user won't see this in any other
            // interface)
            using (PriroroContext db = new PriroroContext())
            {
                Guid id = new Guid(Request.QueryString["id"]);
                var s = db.Subscriptions.Single(x => x.Id == id);
                s.IsWizardAwaitingLicenseChanges = false;

                //delete license_chaneg_request
                var wizardData = Newtonsoft.Json.JsonConvert.DeserializeObject<TemplateWizard>(s.WizardData);
                var r =
                    db.LicenseChangeRequests.Single(req => req.Id == wizardData.Issues.LicenseChangeRequestId);

                db.LicenseChangeRequests.Remove(r);
                wizardData.Issues.LicenseChangeRequestId = null;
                s.WizardData = Newtonsoft.Json.JsonConvert.SerializeObject(wizardData,
                    Newtonsoft.Json.Formatting.Indented);
                db.SaveChanges();
                Response.Redirect(
                    string.Format("~/eDocumentTemplate/Create1.aspx?id={0}", id)
                    );
            }
        }
    }
}
