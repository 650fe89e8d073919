/*
 * Lets an administrator edit one workflow rule, chosen by the FlowRuleID query string. Page_Load
 * checks authorization on every request. Only on the first load does it read the rule and fill the
 * form, including two status drop-downs built from the rule's own flow process. btnUpdate_Click
 * reloads the rule in a fresh context, copies the form values onto it, checks the match-models
 * text as a JSON object, then saves and redirects. Errors are written to lblMessage instead of
 * propagating.
 */
using System;
using System.Linq;
using System.Web.UI;
using eDocument.Model;

using Newtonsoft.Json.Linq;

namespace eDocument.Server.Administrator.WorkFlow
{
    public partial class FlowRuleOnFlowProcessEdit : Page
    {
        /// <summary>
        /// These hold nothing between requests, so each handler sets them again.
        /// </summary>
        Guid flowRuleID;
        FlowRule flowRuleRow;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so that a message from an earlier postback does not linger.
            lblMessage.Text = "";

            try
            {
                if (!Authorizor.IsAuthorized(false, false))
                {
                    Response.Redirect("~/Forbidden.aspx");
                }

                // new Guid throws on a missing or malformed ID, and the catch below shows that
                // error.
                flowRuleID = new Guid(Request.QueryString["FlowRuleID"]);

                using (var db = new PriroroContext())
                {
                    // Filling only on first load keeps the posted user edits, which arrive through
                    // view state. Refilling would overwrite them, and AddRange would append
                    // duplicate items.
                    if (!IsPostBack)
                    {
                        // Single throws when no rule, or more than one, has this ID.
                        flowRuleRow = db.FlowRules.Single(r => r.Id == flowRuleID);

                        txtName.Text = flowRuleRow.Name;
                        // An empty caption is shown as the rule's name.
                        txtCaption.Text = !string.IsNullOrEmpty(flowRuleRow.Caption) ? flowRuleRow.Caption : flowRuleRow.Name;
                        txtDescription.Text = flowRuleRow.Description;

                        if (flowRuleRow.TimeoutDays.HasValue)
                            txtTimeout.Text = flowRuleRow.TimeoutDays.ToString();

                        txtRuleField.Text = flowRuleRow.RuleField;

                        // Each drop-down gets its own ListItem instances, so marking an item
                        // selected in one list does not mark it in the other.
                        var flowStatusesOnFromStatus = db.FlowStatuses.Where(s => s.FlowProcessId == flowRuleRow.FlowProcessId).OrderBy(s => s.Name).
                            Select(s => new System.Web.UI.WebControls.ListItem()
                            {
                                Value = s.Id.ToString(),
                                Text = s.Name
                            }).ToArray();

                        var flowStatusesOnToFlowStatus = db.FlowStatuses.Where(s => s.FlowProcessId == flowRuleRow.FlowProcessId).OrderBy(s => s.Name).
                            Select(s => new System.Web.UI.WebControls.ListItem()
                            {
                                Value = s.Id.ToString(),
                                Text = s.Name
                            }).ToArray();

                        // The item values and the selected IDs at 65 and 68 are both upper-cased,
                        // so the SelectedValue lookup compares like with like.
                        foreach (System.Web.UI.WebControls.ListItem listItem in flowStatusesOnFromStatus)
                            listItem.Value = listItem.Value.ToUpperInvariant();

                        foreach (System.Web.UI.WebControls.ListItem listItem in flowStatusesOnToFlowStatus)
                            listItem.Value = listItem.Value.ToUpperInvariant();

                        ddlFromStatus.Items.AddRange(flowStatusesOnFromStatus);
                        // Setting SelectedValue to a value missing from the list throws, which
                        // sends a rule whose status lies outside this process to the catch.
                        ddlFromStatus.SelectedValue = flowRuleRow.FromStatusId.ToString().ToUpperInvariant();

                        ddlToFlowStatus.Items.AddRange(flowStatusesOnToFlowStatus);
                        ddlToFlowStatus.SelectedValue = flowRuleRow.ToStatusId.ToString().ToUpperInvariant();

                        txtMatchModels.Text = flowRuleRow.MatchModels;

                        // An empty rule type leaves the drop-down on its default item.
                        if (!string.IsNullOrWhiteSpace(flowRuleRow.RuleType))
                            ddlRuleType.SelectedValue = flowRuleRow.RuleType;

                        checkIsMessageRequired.Checked = flowRuleRow.IsMessageRequired;
                        chkCreateInstanceTask.Checked = flowRuleRow.CreateInstanceTask;
                        txtMessagePrompt.Text = flowRuleRow.MessagePrompt;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = string.Format("Unable to retrieve flow rule: {0} {1}", ex.Message, ex.StackTrace);
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                using (var db = new PriroroContext())
                {
                    // The rule is reloaded in this request's context so the assignments below are
                    // tracked and SaveChanges writes them.
                    flowRuleID = new Guid(Request.QueryString["FlowRuleID"]);
                    flowRuleRow = db.FlowRules.Single(r => r.Id == flowRuleID);

                    flowRuleRow.Name = txtName.Text.Trim();
                    // The emptiness test uses the untrimmed text. A caption of "  " is therefore
                    // kept and stored as "" instead of falling back to the name.
                    flowRuleRow.Caption = !string.IsNullOrEmpty(txtCaption.Text) ? txtCaption.Text.Trim() : txtName.Text.Trim();
                    flowRuleRow.Description = txtDescription.Text;
                    flowRuleRow.FromStatusId = new Guid(ddlFromStatus.SelectedValue);
                    flowRuleRow.ToStatusId = new Guid(ddlToFlowStatus.SelectedValue);
                    flowRuleRow.RuleType = ddlRuleType.SelectedValue;
                    flowRuleRow.MatchModels = txtMatchModels.Text.Trim();
                    flowRuleRow.IsMessageRequired = checkIsMessageRequired.Checked;
                    flowRuleRow.MessagePrompt = txtMessagePrompt.Text.Trim();

                    // Nytt felt for å hindre oppretting av InstanceTask
                    flowRuleRow.CreateInstanceTask = chkCreateInstanceTask.Checked;

                    // Non-numeric input, including whitespace like " ", makes Convert.ToInt32
                    // throw, and the outer catch reports it. Empty text clears the timeout.
                    if (!string.IsNullOrEmpty(txtTimeout.Text))
                        flowRuleRow.TimeoutDays = Convert.ToInt32(txtTimeout.Text);
                    else
                        flowRuleRow.TimeoutDays = null;

                    // Blank input is stored as null, not as an empty string.
                    flowRuleRow.RuleField = !string.IsNullOrWhiteSpace(txtRuleField.Text) ? txtRuleField.Text.Trim() : null;

                    // Verify the JSON object
                    if (!string.IsNullOrWhiteSpace(txtMatchModels.Text))
                    {
                        try
                        {
                            JObject.Parse(txtMatchModels.Text.Trim());
                        }
                        catch (Exception ex2)
                        {
                            lblMessage.Text = string.Format("Verdien i feltet 'Automatisk kjøring' er ikke gyldig JSON: {0}", ex2.Message);
                            return;
                        }
                    }
                    db.SaveChanges();

                    // Returns to the details page of the process that owns this rule.
                    Response.Redirect("~/WorkFlow/Details.aspx?FlowProcessID=" + flowRuleRow.FlowProcessId.ToString());
                }
            }
            catch (Exception ex)
            {
                // Unlike the load error, this message leaves out the stack trace.
                lblMessage.Text = "Unable to update flow rule: " + ex.Message;
            }
        }
    }
}
