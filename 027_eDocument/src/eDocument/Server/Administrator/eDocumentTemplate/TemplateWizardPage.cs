/*
 * Base for the wizard's step pages. Each step supplies its neighbours and its own load and save,
 * and all steps share one TemplateWizard keyed by the id in the query string. Moving forward saves
 * and then redirects only when Valid passes; moving back saves without validating. The shared
 * object comes from the session, else from the subscription's saved JSON, else starts empty.
 */
using eDocument.Model;
using System;
using System.Linq;
using System.Web.UI;
using Newtonsoft.Json;

namespace eDocument.Server.Administrator.eDocumentTemplate
{
    public abstract class TemplateWizardPage : System.Web.UI.Page
    {
        protected abstract string GetNextPage();
        protected abstract string GetPreviousPage();
        protected abstract void SaveData();
        protected abstract void LoadData();
        /// <summary>
        /// Defaults to always valid. A failing check keeps the user on the current page, because no
        /// redirect happens.
        /// </summary>
        protected virtual bool Valid()
        {
            return true;
        }
        public void MoveNext(object sender, EventArgs e)
        {
            SaveData();
            if (Valid())
                Response.Redirect("~/eDocumentTemplate/" + GetNextPage() +".aspx?id="+Request.QueryString["id"]);
        }
        public void MovePrevious(object sender, EventArgs e)
        {
            SaveData();
            Response.Redirect("~/eDocumentTemplate/" + GetPreviousPage() +".aspx?id=" + Request.QueryString["id"]);
        }

        /// <summary>
        /// This method is used to share data between the pages in the wizard.
        /// It is serialized as part of the Subscription as WizardData, and
        /// Id of the TemplateWizard-object correspons to
        /// the Id of the Subscription object.
        /// </summary>
        /// <returns></returns>
        protected TemplateWizard GetData()
        {
            Guid id = GetSessionKey();

            // Once an object is cached, the session copy wins over the database, so edits from
            // earlier steps that were not yet saved are kept.
            if (Session[id.ToString()] != null)
                return Session[id.ToString()] as TemplateWizard;

            TemplateWizard data = null;
            using (var db = new PriroroContext())
            {
                var s = db.Subscriptions.SingleOrDefault(x => x.Id == id);
                if (s != null)
                {
                    if (s.IsWizardCreated && !string.IsNullOrWhiteSpace(s.WizardData))
                    {
                        data = JsonConvert.DeserializeObject<TemplateWizard>(s.WizardData);
                    }
                }
            }
            if (data == null)
                data = new TemplateWizard(id);
            Session[id.ToString()] = data;
            return data;
        }

        /// <summary>
        /// A missing or blank id yields Guid.Empty, so all such requests share one session entry; a
        /// malformed id throws FormatException.
        /// </summary>
        private Guid GetSessionKey()
        {
            Guid retVal = new Guid();
            if (!string.IsNullOrWhiteSpace(Request.QueryString["id"]))
            {
                retVal = new Guid(Request.QueryString["id"]);
            }
            return retVal;
        }
    }
}
