/*
 * Lets a user choose which field relation of a template to edit. The template id, subscription id,
 * name and optional category come from the query string and are stored in session data. The page
 * then checks authorization and loads the template's field relations ordered by caption. Only
 * top-level relations, those without a parent name, are offered. A single one redirects straight
 * to ShowFieldRelation.aspx, several are listed as links to that page, and none at all produces a
 * warning and a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using eDocument.Server.Administrator;
using eDocument.Model;
using System.Xml.Serialization;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace Solnozo.Administrator
{
    public class SelectFieldRelation : System.Web.UI.Page
    {
        private global::Common.Logging.ILog log = global::Common.Logging.LogManager.GetLogger(typeof(SelectFieldRelation));

        protected Panel pnlBreadCrumb;
        protected Panel pnlHeading;
        protected Label lblTemplateName;
        protected Panel pnlMessage;
        protected Label lblMessage;
        protected Panel pnlContent;
        protected Label lblPrompt;
        protected Panel pnlFieldRelations;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(Request.QueryString["CategoryName"]))
                SessionData.CategoryName = Request.QueryString["CategoryName"];

            // These Guid conversions run before the try block. A missing or malformed
            // eDocumentTemplateID or SubscriptionID throws out of Page_Load, not into the catch
            // below.
            SessionData.eDocumentTemplateID = new Guid(Request.QueryString["eDocumentTemplateID"]);
            SessionData.SubscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
            SessionData.eDocumentTemplateName = Request.QueryString["Name"];

            try
            {
                // When authorization fails the page just returns, leaving the panels in their
                // default state.
                if (!Authorizor.IsAuthorized(false, false))
                {
                    return;
                }

                using (PriroroContext context = new PriroroContext())
                {
                    lblMessage.Text = string.Empty;
                    lblPrompt.Visible = true;
                    // Clears any field relation held in session from an earlier selection.
                    SessionData.FieldRelation = null;

                    // The name is HTML-encoded for display, while the raw query value has already
                    // been stored in session.
                    lblTemplateName.Text = HttpUtility.HtmlEncode(Request.QueryString["Name"]);

                    List<FieldRelation> data = context.FieldRelations
                        .Where(x => x.TemplateId == SessionData.eDocumentTemplateID)
                        .OrderBy(x => x.Caption)
                        .ToList();

                    if (data.Count != 0)
                    {
                        // Children are excluded here. If relations exist but none is top-level,
                        // the loop below adds no links and no message is shown.
                        List<FieldRelation> parentData = data.Where(x => x.ParentFieldRelationName == null).ToList();

                        if (parentData.Count == 1)
                        {
                            FieldRelation item = parentData[0];
                            // Passing false means the redirect does not end the response, so the
                            // rest of the page lifecycle still runs.
                            Response.Redirect("ShowFieldRelation.aspx?FieldRelationID=" + item.Id.ToString()
                                + "&FieldRelationCaption=" + HttpUtility.UrlEncode(item.Caption) + "&FieldRelationName=" + HttpUtility.UrlEncode(item.Name), false);
                        }
                        else
                        {
                            // Gå gjennom og lag liste med lenker
                            for (int i = 0; i < parentData.Count; i++)
                            {
                                HyperLink hyperLink = new HyperLink();
                                // Caption and name are URL-encoded, so values containing & or
                                // spaces keep the query string intact. The link text is
                                // HTML-encoded separately.
                                hyperLink.NavigateUrl = "ShowFieldRelation.aspx?FieldRelationID=" + parentData[i].Id.ToString()
                                   + "&FieldRelationCaption=" + HttpUtility.UrlEncode(parentData[i].Caption) + "&FieldRelationName=" + HttpUtility.UrlEncode(parentData[i].Name);
                                hyperLink.Text = HttpUtility.HtmlEncode(parentData[i].Caption);
                                pnlFieldRelations.Controls.Add(hyperLink);
                                pnlFieldRelations.Controls.Add(new LiteralControl("<br />"));
                            }
                        }
                    }
                    else
                    {
                        // The bracketed codes are fixed tags in the log line, followed by the
                        // consumer and template id to identify the case.
                        log.Warn("[ERR1=D100] [ERR2=22015] [ERR3=33000]" +
                            "No FieldRelations for consumer = " + SessionData.Consumer.Username
                            + ", eDocumentTemplateID = " + SessionData.eDocumentTemplateID.ToString());
                        lblMessage.Text = "Ingen felter å redigere. Ta kontakt med support.";
                        lblPrompt.Visible = false;
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("[ERR1=D100] [ERR2=22014] [ERR3=33000] " + ex.Message, ex);
                // On any error the message and stack trace go into lblMessage, and the prompt is
                // hidden.
                lblMessage.Text = ex.Message + ": " + ex.StackTrace;
                lblPrompt.Visible = false;
                return;
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // The empty InitializeComponent runs first, then the base OnInit, which raises the
            // Init event.
            base.OnInit(e);
        }

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
