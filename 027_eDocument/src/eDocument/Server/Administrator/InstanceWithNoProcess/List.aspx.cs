/*
 * Lists the signed-in customer's submitted, undeleted instances that have no executed-process
 * record, and decides for each row whether its process link is usable. BindGrid runs one joined
 * query, then loads the customer's subscriptions for the templates found and pairs them with the
 * rows in memory. The results go to the grid as InstanceWithNoProcess objects. DataBind then
 * raises dgInstanceWithNoProcess_OnRowDataBound for each row, which enables or disables the link.
 * Rows without a subscription keep the link as rendered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using eDocument.Model;
using eDocument.Server.Administrator;

namespace eDocument.Server.Administrator.InstanceWithNoProcess
{
    using Subscription = global::eDocument.Model.Subscription;
    public partial class List : Page
    {
        protected GridView dgInstanceWithNoProcess;
        protected Label lblMessage;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Authorizor.IsAuthorized(false, false))
            {
                // Response.Redirect with one argument ends the response, so BindGrid is not
                // reached for unauthorized users.
                Response.Redirect("~/Forbidden.aspx");
            }

            // The grid is rebound on every load, postbacks included, so any earlier message is
            // cleared first.
            lblMessage.Text = string.Empty;

            BindGrid();
        }

        /// <summary>
        /// The customer's submitted instances that no process has run for, newest first, with how
        /// often a process was aborted on them and the customer's subscription to their template.
        /// </summary>
        private void BindGrid()
        {
            var customerId = SessionData.ConsumerID;
            using (var db = new PriroroContext())
            {
                // Excluding instances that have any ExecutedProcess row and counting their
                // AbortedProcesses are both correlated subqueries inside this single query.
                var rows = (from instance in db.Instances.AsNoTracking()
                            join version in db.TemplateVersions.AsNoTracking() on instance.TemplateVersionId equals version.Id
                            join template in db.Templates.AsNoTracking() on version.TemplateId equals template.Id
                            where instance.CustomerId == customerId && instance.IsSubmitted && !instance.IsDeleted
                                  && !db.ExecutedProcess.Any(p => p.InstanceId == instance.Id)
                            orderby instance.SubmittedOn descending
                            select new
                            {
                                instance.Id,
                                instance.RefId,
                                instance.SubmittedOn,
                                instance.CreatedOn,
                                TemplateName = template.Name,
                                TemplateId = template.Id,
                                AbortedCount = db.AbortedProcesses.Count(p => p.InstanceId == instance.Id)
                            }).ToList();
                // Contains over this distinct list restricts the second query to templates that
                // actually appear in the rows.
                var templateIds = rows.Select(r => r.TemplateId).Distinct().ToList();
                var subscriptions = db.Subscriptions.AsNoTracking()
                    .Where(s => s.SubscribedByCustomerId == customerId && templateIds.Contains(s.TemplateId))
                    .ToList();

                dgInstanceWithNoProcess.DataSource = rows.Select(r => new InstanceWithNoProcess
                {
                    InstanceId = r.Id,
                    InstanceRefId = r.RefId,
                    SubmittedOn = r.SubmittedOn ?? r.CreatedOn,
                    TemplateName = r.TemplateName,
                    TemplateId = r.TemplateId,
                    AbortedCount = r.AbortedCount,
                    ExecutedCount = 0,
                    Subscription = subscriptions.FirstOrDefault(s => s.TemplateId == r.TemplateId)
                }).ToList();
                dgInstanceWithNoProcess.DataBind();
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

        protected void dgInstanceWithNoProcess_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType != DataControlRowType.DataRow)
                return;

            var entry = (InstanceWithNoProcess)e.Row.DataItem;
            if (entry == null || entry.Subscription == null) return;
            // The first control in the fourth cell must be a HyperLink, or this cast throws.
            var processLink = (HyperLink)e.Row.Cells[3].Controls[0];
            // A destination system on the subscription is enough to enable the link without
            // querying the database.
            if (entry.Subscription.DestinationSystemId.HasValue)
            {
                processLink.Enabled = true;
                return;
            }

            // A new context is opened for each row that reaches this point, so each such row costs
            // one query.
            using (var db = new PriroroContext())
            {
                var found = db.ProcessesOnSubscriptions.Any(s => s.SubscriptionId == entry.Subscription.Id);
                if (found)
                {
                    processLink.Enabled = true;
                    return;
                }
            }

            // This is reached only when the subscription has neither a destination system nor any
            // registered process.
            processLink.Enabled = false;
            processLink.Text = "Ingen prosess er registrert";


        }
    }

    /// <summary>
    /// Flat row object the grid binds to. BindGrid fills it and the row handler reads it back from
    /// DataItem.
    /// </summary>
    public class InstanceWithNoProcess
    {
        public Guid InstanceId { get; set; }
        public string InstanceRefId { get; set; }
        public DateTime SubmittedOn { get; set; }
        public string TemplateName { get; set; }
        public Guid TemplateId { get; set; }
        public int AbortedCount { get; set; }
        public int ExecutedCount { get; set; }
        public Subscription Subscription { get; set; }
    }
}
