/*
 * Finishes creating the Action that Create1 left in Session["action"]. Two editor controls show
 * response items and properties for it, and the properties are seeded from a subscription's stored
 * JSON parameters when a SubscriptionID is given. Create saves the action under a new Id together
 * with the editors' rows and a link to a process; the process is created from the action's own
 * name and details when no ProcessID was passed. It also adds a process-to-subscription link when
 * a SubscriptionID is present, then redirects based on which query values were supplied. When both
 * editors are empty, creation happens during Page_Load without showing the form.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using eDocument.Model;

namespace eDocument.Server.Administrator.Action
{
    using Subscription = global::eDocument.Model.Subscription;
    using Process = global::eDocument.Model.Process;
    public partial class Create2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false)) return;

            // Set by Create1's Next handler; the page has no other source for the action.
            global::eDocument.Model.Action action = (global::eDocument.Model.Action)Session["action"];
            if (!IsPostBack)
            {
                // Response items are filled only on the first load, while EditProperties1 below is
                // filled on every request, postbacks included.
                EditResponseItems1.PopulateForAction(action);
            }

            Guid? subscriptionId = null;
            JObject parameters = null;
            if (!string.IsNullOrWhiteSpace(Request.QueryString["SubscriptionID"]))
            {
                // new Guid throws FormatException on a malformed SubscriptionID.
                subscriptionId = new Guid(Request.QueryString["SubscriptionID"]);
                EditProperties1.SubscriptionId = (Guid)subscriptionId;
                using (PriroroContext ctx = new PriroroContext())
                {
                    Subscription subscription = ctx.Subscriptions.Single(s => s.Id == subscriptionId);
                    // A blank ActionParameters gives an empty JObject, while a missing
                    // SubscriptionID leaves parameters null.
                    if (!string.IsNullOrWhiteSpace(subscription.ActionParameters))
                        parameters = JObject.Parse(subscription.ActionParameters);
                    else
                        parameters = new JObject();
                }
            }
            EditProperties1.PopulateForAction(action, parameters);

            // With nothing to edit, the create handler runs at once with null arguments and its
            // redirect takes the user on.
            if (EditResponseItems1.IsEmpty && EditProperties1.IsEmpty)
                btnCreate_Click(null, null);
        }

        protected void btnCreate_Click(object sender, EventArgs e)
        {
            using (PriroroContext ctx = new PriroroContext())
            {
                global::eDocument.Model.Action action = (global::eDocument.Model.Action)Session["action"];
                // Replaces the Guid.Empty from Create1 before the editors store rows keyed by this
                // Id.
                action.Id = Guid.NewGuid();
                ctx.Actions.Add(action);

                // The editors add their rows to the same context, so a single SaveChanges writes
                // them along with the action.
                EditResponseItems1.Persist(ctx, action.Id);
                EditProperties1.Persist(ctx, action.Id);

                string processId = Request.QueryString["ProcessID"];
                // Captured before processId is overwritten below, because the duplicate check and
                // the redirect depend on whether a process was passed in.
                bool processWasSpecified = !string.IsNullOrWhiteSpace(processId);
                if (string.IsNullOrWhiteSpace(processId))
                {
                    processId = Guid.NewGuid().ToString();
                    Process process = new Process();
                    process.Id = new Guid(processId);
                    process.Name = action.Name;
                    process.CreatedOn = action.CreatedOn;
                    process.Comment = action.Comment;
                    process.CustomerId = SessionData.ConsumerID;
                    ctx.Processes.Add(process);
                   }

                ActionOnProcess aop = new ActionOnProcess();
                aop.Id = Guid.NewGuid();
                aop.ActionId = action.Id;
                aop.ProcessId = new Guid(processId);
                // Sequence 0 and IsAsync false are fixed for every link created here.
                aop.Sequence = 0;
                aop.Comment = string.Empty;
                aop.IsAsync = false;
                ctx.ActionOnProcesses.Add(aop);
                bool processOnSubscriptionWasCreated = false;


                // Check for duplicate Name
                if (!processWasSpecified && ctx.Processes.Any(x => x.CustomerId == SessionData.ConsumerID && x.Name == action.Name))
                {
                    lblMessage.Text = "Prosess med dette navnet finnes allerede. Gi prosessen et unikt navn.";
                    return;
                }


                // The first save writes the action, the editor rows, the new process and aop; the
                // subscription link is added afterwards and written by the second save.
                ctx.SaveChanges();

                if (!string.IsNullOrWhiteSpace(Request.QueryString["SubscriptionID"]))
                {
                    processOnSubscriptionWasCreated = true;
                    // aop.ProcessId is either the passed ProcessID or the new process's id.
                    ProcessOnSubscription pos = new ProcessOnSubscription(aop.ProcessId, new Guid(Request.QueryString["SubscriptionID"]));
                    pos.Sequence = 0;
                    ctx.ProcessesOnSubscriptions.Add(pos);
                }

                ctx.SaveChanges();

                // A passed ProcessID wins. A subscription link sends the user to the template
                // details when TemplateID is set and to the subscriber details otherwise; every
                // other case goes to the process list.
                if (processWasSpecified)
                    Response.Redirect("~/Process/Details.aspx?ProcessID=" + processId);
                else if (processOnSubscriptionWasCreated)
                {
                    if (!string.IsNullOrWhiteSpace(Request.QueryString["TemplateID"]))
                        Response.Redirect("~/eDocumentTemplate/Details.aspx?eDocumentTemplateID=" + Request.QueryString["TemplateID"]);
                    else
                        Response.Redirect("~/Subscription/SubscriberDetails.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);
                }
                else
                    Response.Redirect("~/Process/List.aspx");
            }
        }
    }
}
