/*
 * Lists the vapour clients of the customer in session, each with its connection state and the
 * number of subscriptions on its form box, and lets an administrator disconnect, remove or create
 * one. Page_Load checks authorization before binding. GetData builds the row query, and row
 * binding colours each row from its info object. Removal deletes a client together with its form
 * box, but only when no template subscription uses the box. Otherwise it lists the blocking
 * templates in the message label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using eDocument.Model;
using eDocument.Server.Administrator.ApiAdmin;
using eDocument.Server.Administrator.Util;

namespace eDocument.Server.Administrator.VapourClients
{
    public partial class List : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // When the check fails, nothing is bound.
            if (!Authorizor.IsAuthorized(false, false)) return;
            DataBind();
        }

        public IEnumerable<VapourClientInfo> GetData()
        {
            // Requires a Guid stored under "customerId" in session. A missing entry makes the
            // unboxing cast throw.
            var customerId = (Guid)Session["customerId"];

            // The context is not disposed here because the query is returned unexecuted and runs
            // later, when it is enumerated.
            var db = new PriroroContext();

            // The inner join drops clients that have no form box, and a client with several boxes
            // appears once per box.
            var data = from client in db.VapourClients
                join box in db.FormBoxes on client.Id equals box.VapourClientId
                where client.CustomerId == customerId
                orderby client.Name
                select new VapourClientInfo
                {
                    Id = client.Id,
                    Name = client.Name,
                    ConnectionStartedOn = client.ConnectionStartedOn,
                    ConnectionEndedOn = client.ConnectionEndedOn,
                    ConnectedClientInfo = client.ConnectedClientInfo,
                    IsRunning = client.ConnectionStartedOn != null && client.ConnectionEndedOn == null,
                    SubscriptionCount = db.Subscriptions.Count(s => s.FormBoxId == box.Id)
                };

            return data.AsNoTracking();
        }

        protected void btnDisconnect_OnCommand(object sender, CommandEventArgs e)
        {
            // The command argument must hold the client's Guid as text. A malformed value throws
            // FormatException.
            var id = new Guid(e.CommandArgument.ToString());
            ApiAdmin.Util.DisconnectVapourClient(id);
            // Rebinds so the grid shows the changed connection state.
            grid.DataBind();
        }

        protected void btnRemove_OnCommand(object sender, CommandEventArgs e)
        {
            using (var db = new PriroroContext())
            {
                var id = new Guid(e.CommandArgument.ToString());
                var boxes = db.FormBoxes.Where(box => box.VapourClientId == id).ToList();

                if (boxes.Any())
                {
                    foreach (var boxInUse in boxes)
                    {
                        // Any subscription on any of the client's boxes blocks deletion. Templates
                        // are joined only so their names can appear in the message.
                        var templatesUsingBox = (from subscription in db.Subscriptions
                                          join template in db.Templates on subscription.TemplateId equals template.Id
                                          where subscription.FormBoxId == boxInUse.Id
                                          select new { subscription, template }).ToList();

                        if (templatesUsingBox.Any())
                        {
                            lblMessage.Text = "Mottaket kan ikke slettes fordi det er i bruk av følgende skjema: " +
                                              string.Join(", ", templatesUsingBox.Select(s => "'" + s.template.Name + "'"));


                            // Returns before any entity is removed, so nothing is deleted.
                            return;
                        }
                    }
                }

                // Single throws if the client no longer exists.
                var client = db.VapourClients.Single(c => c.Id == id);
                // Single also throws unless the client has exactly one form box, so removal
                // assumes a one-to-one pairing.
                var box = db.FormBoxes.Single(b => b.VapourClientId == client.Id);

                db.VapourClients.Remove(client);
                db.FormBoxes.Remove(box);

                // Both removals are committed together in one save.
                db.SaveChanges();

                // Redirecting reloads the list from scratch instead of rebinding the grid in
                // place.
                Response.Redirect("~/VapourClients/List.aspx");
            }
        }

        protected void btnCreate_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("~/VapourClients/Create.aspx");
        }

        protected void grid_OnRowDataBound(object sender, GridViewRowEventArgs e)
        {
            

            if (e.Row.RowType != DataControlRowType.DataRow) return;

            var item = e.Row.DataItem as VapourClientInfo;
            // The row colour is decided by the bound VapourClientInfo item.
            e.Row.BackColor = item.GetColor();
        }
    }
}
