/*
 * Loads one action for editing and saves its name, response items and parameter values. The
 * SaveParamsOn query value decides where parameter values are stored: on the action itself, in the
 * current subscription's JSON, or in the signed-in customer's JSON. Page_Load sets the mode fields
 * and the subscription field, and it rebuilds the child controls on every request. ASP.NET runs
 * Page_Load before a button's click handler, so btnUpdate_Click relies on that state from the same
 * request. After saving, the user goes back to the template, the customer settings or the process
 * list, depending on the mode.
 */
using System;
using System.Linq;
using eDocument.Model;
using eDocument.Server.Administrator.eDocument.Server.Services;
using Newtonsoft.Json.Linq;
 


namespace eDocument.Server.Administrator.Action
{
    using Subscription = global::eDocument.Model.Subscription;
    public partial class Edit : System.Web.UI.Page
    {
        /// <summary>
        /// Set only in subscription mode. When it is null, btnUpdate_Click may save response items,
        /// and it uses that to choose the return page.
        /// </summary>
        Subscription subscription;
        private bool _isParametersOnCustomer;
        private bool _isParametersOnSubscription;
        private string _saveParamsOn;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Unauthorized requests stop here, before any query value is parsed.
            if (!Authorizor.IsAuthorized(false, false)) return;

            using (var context = new PriroroContext())
            {
                // ActionID is required: a missing or malformed value makes the Guid constructor
                // throw, and Single throws if no such action exists.
                var actionId = new Guid(Request.QueryString["ActionID"]);
                var action = context.Actions.Single(a => a.Id == actionId);

                Guid? destinationSystemId = null;
                if (!string.IsNullOrWhiteSpace(Request.QueryString["DestinationSystemId"]))
                {
                    destinationSystemId = new Guid(Request.QueryString["DestinationSystemId"]);
                }

                // Lowercased so that any casing of "customer" or "subscription" matches the
                // lowercase enum names. Any other value, or none, leaves both flags false, which
                // is action mode.
                _saveParamsOn = Request.QueryString["SaveParamsOn"]?.ToLower();
                _isParametersOnCustomer = _saveParamsOn == EditProperties.SaveParamsOn.customer.ToString();
                _isParametersOnSubscription = _saveParamsOn == EditProperties.SaveParamsOn.subscription.ToString();

                Guid? subscriptionId = null; 
                JObject jsonActionParamsOnSubscription = null;
                JObject jsonActionParamsOnCustomer = null;

                if (_isParametersOnSubscription)
                {
                    subscriptionId = new Guid(Request.QueryString["SubscriptionID"]);
                    EditProperties1.SubscriptionId = subscriptionId.Value;
                    // Single throws when the subscription is missing, so subscription mode needs a
                    // valid SubscriptionID.
                    subscription = context.Subscriptions.Single(s => s.Id == subscriptionId);
                    if (!string.IsNullOrWhiteSpace(subscription.ActionParameters))
                        jsonActionParamsOnSubscription = JObject.Parse(subscription.ActionParameters);
                    else
                        jsonActionParamsOnSubscription = new JObject();
                }
                // The customer JSON is loaded in every mode, because subscription mode also shows
                // the customer's stored value for each field as a standard hint.
                var customer = context.Customers.Single(c => c.Id == SessionData.ConsumerID);
                if (!string.IsNullOrWhiteSpace(customer.JsonProperties))
                    jsonActionParamsOnCustomer = JObject.Parse(customer.JsonProperties);
                else jsonActionParamsOnCustomer = new JObject();

                var isEditingActionSelf = false;

                // Customer mode has no ownership check here; its values are written to the
                // signed-in customer's own record.
                if (_isParametersOnCustomer)
                {

                }
                else if (action.CustomerId != SessionData.ConsumerID)
                {
                    // Response.Redirect ends the response by default. So a request for another
                    // customer's action only continues when it comes through a subscription taken
                    // by the current customer.
                    if (subscription == null)
                        Response.Redirect("~/Forbidden.aspx");
                    if (subscription != null && (subscription.SubscribedByCustomerId != SessionData.ConsumerID))
                        Response.Redirect("~/Forbidden.aspx");
                }
                else
                {
                    isEditingActionSelf = true;
                }

                // Controls are seeded only on the first visit; on postback the typed values must
                // stay so they can be saved.
                if (!IsPostBack)
                {
                    txtActionName.Text = action.Name;
                    // In customer and subscription mode the name cannot be changed here. Response
                    // items are also hidden in customer mode.
                    if (_isParametersOnCustomer)
                    {
                        txtActionName.Enabled = false;
                        EditResponseItems1.Visible = false;
                    }
                    else if (_isParametersOnSubscription)
                        txtActionName.Enabled = false;
                    else
                    {
                        EditResponseItems1.Visible = true;
                        EditResponseItems1.PopulateForAction(action);
                    }
                   
                }
                   
                // Runs on every request, including postbacks, so the dynamically built property
                // rows exist again when btnUpdate_Click reads them.
                EditProperties1.PopulateForAction(action, jsonActionParamsOnSubscription, destinationSystemId, jsonActionParamsOnCustomer);

                if (EditResponseItems1.IsEmpty && EditProperties1.IsEmpty)
                {
                    Response.Write("No properties or items to edit.");
                }

                var editingAttachedAction = !string.IsNullOrWhiteSpace(Request.QueryString["ProcessID"]);

                // Create and attach buttons appear only for the consumer's own action opened from
                // a process, and never in customer mode.
                btnAttach.Visible = btnCreate.Visible = editingAttachedAction && isEditingActionSelf && !_isParametersOnCustomer;
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var actionId = new Guid(Request.QueryString["ActionID"]);
                var action = db.Actions.Single(a => a.Id == actionId);

                // A disabled name box keeps the stored name, so in that case the duplicate check
                // below compares the unchanged name.
                if (txtActionName.Enabled)
                    action.Name = txtActionName.Text;

                // Rejects a name already used by another action of the same customer. Returning
                // before SaveChanges leaves the name change unsaved.
                if (db.Actions.Any(x => x.CustomerId == SessionData.ConsumerID && x.Name == txtActionName.Text && x.Id != action.Id))
                {
                    lblMessage.Text = "Handling med dette navnet finnes allerede. Gi handlingen et unikt navn.";
                    return;
                }

                if (!string.IsNullOrWhiteSpace(Request.QueryString["ProcessID"]))
                {
                    var processId = new Guid(Request.QueryString["ProcessID"]);
                    var actionOnProcess = db.ActionOnProcesses.Where(
                        actionOnProc => actionOnProc.ActionId == action.Id && actionOnProc.ProcessId == processId).Single();

                    // A process with exactly one linked action takes that action's name. With two
                    // or more linked actions the process name is left as it is.
                    if (db.ActionOnProcesses.Where(actionOnProc => actionOnProc.ProcessId == processId).Count() == 1)
                    {
                        var process = db.Processes.Where(p => p.Id == actionOnProcess.ProcessId).Single();
                        process.Name = action.Name;
                        db.SaveChanges();
                    }
                }

                // Response items are saved only in action mode, the only mode that shows them for
                // editing.
                if (subscription == null && !_isParametersOnCustomer)
                    EditResponseItems1.Persist(db, action.Id);
                // Writes parameter values according to the mode. The SaveChanges below commits the
                // action name and any new ParametersOnActions rows.
                EditProperties1.Persist(db, action.Id);

                db.SaveChanges();

                if (subscription != null)
                {
                    var url = string.Format("~/eDocumentTemplate/Edit.aspx?eDocumentTemplateID={0}", subscription.TemplateId);
                    if (!string.IsNullOrWhiteSpace(Request.QueryString["DestinationSystemId"]))
                        url += "&DestinationSystemId=" + Request.QueryString["DestinationSystemId"];
                    Response.Redirect(url);
                }
                else if (_isParametersOnCustomer)
                    Response.Redirect("~/Consumer/SettingsAndOptions.aspx");
                else
                    Response.Redirect("~/Process/List.aspx");
                
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var actionId = new Guid(Request.QueryString["ActionID"]);
                var processId = new Guid(Request.QueryString["ProcessID"]);
                // Single requires exactly one link between this action and process. Its ProcessId
                // equals the ProcessID query value and is passed on to the creation page.
                var records = db.ActionOnProcesses.Where(aonp => aonp.ActionId == actionId && aonp.ProcessId == processId);
                 
                Response.Redirect("~/Action/Create1.aspx?ProcessId=" + records.Single().ProcessId.ToString());
            }
        }

        protected void btnAttach_OnClick(object sender, EventArgs e)
        {
            // Passes the ProcessID query value on unchanged.
            Response.Redirect("~/Process/AttachAction.aspx?ProcessId=" + Request.QueryString["ProcessID"]);
        }
    }
}
