/*
 * Runs the first step of a two-page wizard for creating an action. On the first load it fills the
 * action-type dropdown from the database, and hidden types appear only when the signed-in admin
 * user is a super admin. On Next it builds an unsaved Action for the current customer and rejects
 * a name that customer already uses. It stores the Action in Session["action"] and redirects to
 * Create2.aspx, passing the chosen type id and any ProcessID, SubscriptionID or TemplateID from
 * this page's own query string. Create2 reads that session object, so this page must run first.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;

namespace eDocument.Server.Administrator.Action
{
    using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
    public partial class Create1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so a message from an earlier postback is not shown again.
            this.lblMessage.Text = "";
            if (!Authorizor.IsAuthorized(false, false)) return;

            // Items are added only on the first GET, so postbacks do not append the same types a
            // second time.
            if (!this.IsPostBack)
            {
                AdministratorService ws = ServiceLocator.GetService();
                try
                {
                    using (PriroroContext ctx = new PriroroContext())
                    {
                        // Single throws when no AdminUser, or more than one, has the signed-in
                        // name; the catch below turns that into a message and disables Next.
                        AdminUser adminUser = ctx.AdminUsers.Single(u => u.Username == User.Identity.Name);
                        var results = ctx.ActionTypes.OrderBy(t => t.Name);
                        foreach (ActionType actionType in results)
                        {
                            if (!actionType.IsHidden || adminUser.IsSuperAdmin)
                            {
                                System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(actionType.Name, actionType.Id.ToString());
                                this.ddlActionType.Items.Add(item);
                            }
                        }
                        // Count runs against the unfiltered query, so the placeholder appears only
                        // when no action type exists at all, not when every type is hidden from a
                        // non-super admin.
                        if (results.Count() == 0)
                        {
                            // The placeholder's value is its own text, not a Guid, so Next is
                            // disabled to keep btnNext_Click from parsing it.
                            this.ddlActionType.Items.Add("[No ActionTypes]");
                            btnNext.Enabled = false;

                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    this.lblMessage.Text = "Failed to get ActionTypes from eDocument.Server. An error occured: " + ex.Message;
                    btnNext.Enabled = false;
                }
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

        protected void btnNext_Click(object sender, EventArgs e)
        {
            // Response.Redirect with one argument ends the request, so no action is built for an
            // unauthorized user.
            if (!Authorizor.IsAuthorized(false, false))
            {
                this.Response.Redirect("~/Forbidden.aspx");
            }

            global::eDocument.Model.Action action = new global::eDocument.Model.Action();
            // Guid.Empty marks the action as not yet stored; Create2 gives it a real Id when it
            // saves.
            action.Id = Guid.Empty;
            action.ActionTypeId = new Guid(this.ddlActionType.SelectedValue);
            action.Name = this.txtName.Text;
            action.Comment = this.txtComment.Text;
            action.CreatedOn = DateTime.Now;
            action.CustomerId = SessionData.ConsumerID;

            // Check for duplicate Name
            using (PriroroContext ctx = new PriroroContext())
            {
                // Names need to be unique only within one customer, so the same name under another
                // ConsumerID passes this check.
                if (ctx.Actions.Any(x => x.CustomerId == SessionData.ConsumerID && x.Name == this.txtName.Text))
                {
                    this.lblMessage.Text = "Handling med dette navnet finnes allerede. Gi handlingen et unikt navn.";
                    return;
                }
            }

            // The action is held in session only; nothing is written to the database on this page.
            this.Session["action"] = action;

            // Query values are copied as they are, for example ProcessID=abc gives
            // "Create2.aspx?ActionTypeiD=<type guid>&ProcessID=abc".
            string redirectUrl = "Create2.aspx?ActionTypeiD=" + action.ActionTypeId.ToString();

            if (!string.IsNullOrWhiteSpace(Request.QueryString["ProcessID"]))
                redirectUrl += "&ProcessID=" + Request.QueryString["ProcessID"];
            if (!string.IsNullOrWhiteSpace(Request.QueryString["SubscriptionID"]))
                redirectUrl += "&SubscriptionID=" + Request.QueryString["SubscriptionID"];
            if (!string.IsNullOrWhiteSpace(Request.QueryString["TemplateID"]))
                redirectUrl += "&TemplateID=" + Request.QueryString["TemplateID"];

            this.Response.Redirect(redirectUrl);
        }
    }
}
