/*
 * Shows the session consumer's pending admin-user invitations in two grids: requests started by
 * users and invitations sent by administrators. Page_Load checks authorization and binds both
 * grids on the first request only. BindGrid queries each set and shows a label in place of an
 * empty grid. Row commands read the invitation id from the grid's data keys: a user-initiated row
 * redirects to the accept page with the invitation's token, and an admin-initiated row deletes the
 * invitation and rebinds.
 */
using System;
using System.Data.Entity;
using System.Linq;
using eDocument.Model;

namespace eDocument.Server.Administrator.Consumer {
    public class PendingInvitations : System.Web.UI.Page {
        protected System.Web.UI.WebControls.GridView gvPendingInvitationsAdminInitiated;
        protected System.Web.UI.WebControls.Label lblIngenSendtInternt;
        protected System.Web.UI.WebControls.GridView gvPendingInvitationsUserInitiated;
        protected System.Web.UI.WebControls.Label lblIngenForespurtEksternt;

        /// <summary>
        /// Row type for both grids. It pairs an invitation with the admin user joined to it, which
        /// is the requesting user in the user-initiated grid and the inviting administrator in the
        /// other.
        /// </summary>
        public class InvitationWithUserInfo
        {
            public AdminUserInvitation invitation { get; set; }

            public AdminUser adminUser { get; set; }

            /// <summary>
            /// Reads invitation, so invitation must be set before a grid binds this property.
            /// </summary>
            public string Roles { get { return Administrator.User.List.ConvertToDisplayFriendlyRoles(invitation.Roles); } }

            /// <summary>The invitation's id: the grids' data key (a key names a property of the row).</summary>
            public Guid Id { get { return invitation.Id; } }

            public Guid InvitationId { get { return invitation.Id; } }
        }

        protected void Page_Load(object sender, EventArgs e) {
            // Response.Redirect with only a URL ends the response, so BindGrid is not reached for
            // unauthorized requests.
            if (!Authorizor.IsAuthorized(false, false))
                Response.Redirect("~/Forbidden.aspx");

            // On postback the grids keep their rows and DataKeys from view state, which lets the
            // row-command handlers look up ids without rebinding.
            if (!IsPostBack)
                BindGrid();
        }


        void BindGrid()
        {
            using(var db = new PriroroContext())
            {
                // This is an inner join on AdminUserId, so an invitation with no matching admin
                // user is left out. The query is deferred and runs once in Any and again in
                // ToList.
                var pendingInvitationsUserInitiated = db.AdminUserInvitations
                    .AsNoTracking()
                    .Join(db.AdminUsers, 
                        invitation => invitation.AdminUserId,
                        adminUser => adminUser.Id,
                        (invitation, adminUser) => new {invitation, adminUser}
                    )
                    .Where(_ => 
                        _.invitation.CustomerId == SessionData.ConsumerID && 
                        _.invitation.InitiatedByUser == true
                    )
                    .OrderBy(_ => _.invitation.Email)
                    .Select(_ => new InvitationWithUserInfo {
                        invitation = _.invitation, 
                        adminUser = _.adminUser
                    })
                    ;

                // This joins on InvitedByAdminUserId instead, so adminUser here is the
                // administrator who sent the invitation.
                var pendingInvitationsAdminInitiated = db.AdminUserInvitations
                    .AsNoTracking()
                    .Join(db.AdminUsers,
                        invitation => invitation.InvitedByAdminUserId,
                        adminUser => adminUser.Id,
                        (invitation, adminUser) => new { invitation, adminUser }
                    ).Where(_ =>
                        _.invitation.CustomerId == SessionData.ConsumerID &&
                        _.invitation.InitiatedByUser == false
                    )
                    .OrderBy(_ => _.invitation.Email)
                    .Select(_ => new InvitationWithUserInfo
                    {
                        invitation = _.invitation,
                        adminUser = _.adminUser
                    })
                    ;

                // When the query has no rows, the grid is hidden and its "none" label is shown
                // instead.
                if (pendingInvitationsUserInitiated.Any())
                {
                    gvPendingInvitationsUserInitiated.DataSource = pendingInvitationsUserInitiated.ToList();
                    gvPendingInvitationsUserInitiated.DataBind();
                }
                else
                {
                    gvPendingInvitationsUserInitiated.Visible = false;
                    lblIngenForespurtEksternt.Visible = true;
                }

                if (pendingInvitationsAdminInitiated.Any())
                {
                    gvPendingInvitationsAdminInitiated.DataSource = pendingInvitationsAdminInitiated.ToList();
                    gvPendingInvitationsAdminInitiated.DataBind();
                }
                else
                {
                    lblIngenSendtInternt.Visible = true;
                    gvPendingInvitationsAdminInitiated.Visible = false;
                }
            }
        }

        protected void gvPendingInvitationsUserInitiated_OnRowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // CommandArgument holds the clicked row's index. For example, "2" selects the third
            // entry in DataKeys, and a non-numeric value makes Convert throw.
            var rowIndex = Convert.ToInt32(e.CommandArgument);
            var invitationId = new Guid(gvPendingInvitationsUserInitiated.DataKeys[rowIndex].Value.ToString());

            using (var db = new PriroroContext())
            {
                // If the invitation no longer exists, nothing happens and the page stays as it is.
                var invitation = db.AdminUserInvitations.FirstOrDefault(i => i.Id == invitationId);
                if (invitation != null)
                {
                    // The token goes to the accept page in the t query parameter, not the
                    // invitation id.
                    Response.Redirect("~/User/AcceptRequestForAccess.aspx?t=" + invitation.Token);
                }
            }
        }

        protected void gvPendingInvitationsAdminInitiated_OnRowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            var rowIndex = Convert.ToInt32(e.CommandArgument);
            var invitationId = new Guid(gvPendingInvitationsAdminInitiated.DataKeys[rowIndex].Value.ToString());

            using (var db = new PriroroContext())
            {
                // A missing invitation is skipped without error, but both grids are still rebound
                // afterward.
                var invitation = db.AdminUserInvitations.FirstOrDefault(i => i.Id == invitationId);
                if (invitation != null)
                {
                    db.AdminUserInvitations.Remove(invitation);
                    // The delete is committed before the rebind, so the rebound list no longer
                    // contains the removed invitation.
                    db.SaveChanges();
                }
                // refreh list
                this.BindGrid();
            }
        }
    }
}
