/*
 * Shows one subscription, picked by the SubscriptionID query string, and lets an administrator
 * reorder or remove the processes attached to it. On every request, GetData loads the subscription
 * and its processes into a typed dataset through the administrator service. The first request also
 * fills the labels from that dataset, from an Entity Framework context and from the consumer
 * service. Grid commands change Sequence values or delete rows in the dataset, save it with
 * service.Update, then reload and rebind. A session counter, which every reload resets, tells the
 * bound-row handler which row is first and which is last, so it can disable the move buttons
 * there.
 */
using eDocument.Model;
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Service = eDocument.Server.Administrator.eDocument.Server.Services;
namespace eDocument.Server.Administrator.Subscription
{
    using FormBox = global::eDocument.Model.FormBox;
    public class SubscriberDetails : System.Web.UI.Page
    {
        /// <summary>
        /// Holds the subscription row and its process rows for the current request only. It is
        /// rebuilt by GetData on every request, postbacks included, because page fields do not
        /// survive between requests.
        /// </summary>
        private Service.eDocumentDataSet ds;
        private Service.AdministratorService service;
        private Guid subscriptionID;
        /// <summary>
        /// Set only in UpdateLabels, which runs on the first request only, so on postbacks this
        /// stays null.
        /// </summary>
        private Service.eDocumentDataSet.SubscriptionRow subscription;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label lblTemplate;
        protected System.Web.UI.WebControls.Label lblVersionNumber;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.CheckBox checkActive;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.Label lblTemplateCategory;
        protected System.Web.UI.WebControls.HyperLink Hyperlink10;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label lblBox;
        protected System.Web.UI.WebControls.HyperLink Hyperlink1;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label lblXsl;
        protected System.Web.UI.WebControls.Label lblMail;
        protected System.Web.UI.WebControls.Label lblSecurityLevel;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblMimelioBlankett;
        protected System.Web.UI.WebControls.HyperLink HyperLink7;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.Label lblFromDate;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.Label lblToDate;
        protected System.Web.UI.WebControls.HyperLink lnkCurrentXsd;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.WebControls.TextBox txtPropertyBag;
        protected System.Web.UI.WebControls.Button btnEdit;
        protected System.Web.UI.WebControls.Label lblReturnUrlSubmit;
        protected System.Web.UI.WebControls.Label lblReturnUrlSave;
        protected System.Web.UI.WebControls.Label lblReturnUrlAbort;
        protected System.Web.UI.WebControls.DataGrid dgProcesses;
        protected System.Web.UI.WebControls.Label lblNoProcessesMessage;
        protected System.Web.UI.WebControls.Button btnAttachProcess;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblOkMessage;

        /// <summary>
        /// Counts the data rows bound so far in the current grid binding, so
        /// dgProcesses_ItemDataBound can spot the first and last rows. It lives in Session and not
        /// in a field, and reads as 0 while nothing is stored.
        /// </summary>
        private int ProcessCount
        {
            get
            {
                object o = Session["edoctemplate_processrowCount"];
                if (o == null)
                {
                    return 0;
                }
                else
                {
                    return (int)o;
                }
            }
            set { Session["edoctemplate_processrowCount"] = value; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            lblMessage.Text = "";
            // When the check fails, the user is sent to the forbidden page; Redirect with one
            // argument ends the response, so the loading below does not run.
            if (!Authorizor.IsAuthorized(false, false))
            {
                Response.Redirect("~/Forbidden.aspx");
            }
            lblMessage.Text = "";
            // Everything here shares one catch. A missing or malformed SubscriptionID (Guid
            // constructor throws), an unknown subscription, or a failed Single lookup all end up
            // as the error text, and no later binding step runs.
            try
            {
                subscriptionID = new Guid(Request.QueryString["SubscriptionID"]);
                // Runs before the IsPostBack check because the grid event handlers need ds and
                // service on postbacks too.
                GetData();
                if (!IsPostBack)
                {
                    UpdateLabels();
                    BindGrid();
                    LoadReturnUrls(subscriptionID);
                    BindBoxLabel();
                    BindMailLabel();
                }
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Failed to retrieve the Subscription. An error occured: " + ex.Message;
            }
        }

        /// <summary>
        /// Looks the subscription up again through the Entity Framework context. Single throws
        /// unless exactly one subscription matches, and the box label keeps its markup text when no
        /// FormBoxId is set.
        /// </summary>
        private void BindBoxLabel()
        {
            using (PriroroContext context = new PriroroContext())
            {
                global::eDocument.Model.Subscription sub = context.Subscriptions.Single(s => s.Id == subscriptionID);
                if (sub.FormBoxId.HasValue)
                {
                    FormBox box = context.FormBoxes.Single(b => b.Id == sub.FormBoxId.Value);
                    lblBox.Text = box.Name;
                }
            }
        }

        /// <summary>
        /// Works the same way as BindBoxLabel, but for the mail receipt: the label is filled only
        /// when MailReceiptId has a value.
        /// </summary>
        private void BindMailLabel()
        {
            using (PriroroContext context = new PriroroContext())
            {
                global::eDocument.Model.Subscription sub = context.Subscriptions.Single(s => s.Id == subscriptionID);
                if (sub.MailReceiptId.HasValue)
                {
                    MailReceipt mailReceipt = context.MailReceipts.Single(b => b.Id == sub.MailReceiptId.Value);
                    lblMail.Text = mailReceipt.Name;
                }
            }
        }

        /// <summary>
        /// Reads the return URLs from the consumer service. Only the first row is shown, and when
        /// there are no rows the three labels keep their markup text.
        /// </summary>
        private void LoadReturnUrls(Guid subscriptionId)
        {
            global::eDocument.Consumer.ConsumerService service = new global::eDocument.Consumer.ConsumerService();
            global::eDocument.Consumer.Service.eDocumentDataSet ds = service.GetReturnUrlOnSubscriptionBySubscriptionID(subscriptionId);
            if (ds != null && ds.ReturnUrlOnSubscription.Count != 0)
            {
                lblReturnUrlSubmit.Text = ds.ReturnUrlOnSubscription[0].SendUrl;
                lblReturnUrlAbort.Text = ds.ReturnUrlOnSubscription[0].AbortUrl;
                lblReturnUrlSave.Text = ds.ReturnUrlOnSubscription[0].SaveUrl;
            }
        }

        private void GetData()
        {
            // Reset before each rebind, because the bound-row handler compares this counter with
            // the row count to find the first and last rows.
            ProcessCount = 0;
            service = ServiceLocator.GetService();
            ds = service.GetSubscriptionBySubscriptionID(subscriptionID);
            // The throw is caught in Page_Load, or it escapes the grid handlers that call GetData
            // after an update.
            if (ds == null)
            {
                throw new Exception("No Subscription with given id");
            }
            // Adds the process-on-subscription rows, and the Process rows that ItemDataBound later
            // looks up by ID, into the same dataset.
            ds.Merge(service.GetProcessOnSubscriptionBySubscriptionID(subscriptionID));

            // Merge into a new dataset copies the rows, so later edits to ds, such as sequence
            // changes or deletes, do not show up in the copy kept in Session.
            Service.eDocumentDataSet dsExclude = new Service.eDocumentDataSet();
            dsExclude.Merge(ds);
            Session["dsExclude"] = dsExclude;
        }

        private void UpdateLabels()
        {
            subscription = ds.Subscription.FindBySubscriptionID(subscriptionID);
            txtPropertyBag.Text = subscription.PropertyBag;
            Service.eDocumentDataSet edTempDS = service.GetEDocumentTemplateByEDocumentTemplateID(subscription.eDocumentTemplateID);
            if (edTempDS != null)
            {
                lblTemplate.Text = edTempDS.eDocumentTemplate[0].Name;
                // Appends the current template version ID to the NavigateUrl set in the markup;
                // because this runs only on the first request, the ID is added once.
                lnkCurrentXsd.NavigateUrl += edTempDS.eDocumentTemplate[0].CurrentEDocumentTemplateVersionID.ToString();

                Service.TemplateVersion priroRoTemplateVersionRow = service.GetEDocumentTemplateVersionByEDocumentTemplateVersionID(edTempDS.eDocumentTemplate[0].CurrentEDocumentTemplateVersionID);
                // Shows the version and its creation time, for example version 2 becomes "2 (" +
                // CreatedOn.ToString() + ")". The version part is formatted with the invariant
                // culture; the date uses the current culture.
                lblVersionNumber.Text = string.Format("{0} ({1})",
                    priroRoTemplateVersionRow.Version.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    priroRoTemplateVersionRow.CreatedOn.ToString());
            }
            using (PriroroContext context = new PriroroContext())
            {
                global::eDocument.Model.Subscription efSub = context.Subscriptions.Single(s => s.Id == subscriptionID);
                // When SubscriberIsActive is null, the checkbox keeps its markup default.
                if (efSub.SubscriberIsActive.HasValue)
                    checkActive.Checked = efSub.SubscriberIsActive.Value;
                if (efSub.XslId.HasValue)
                {
                    // Single throws if the Xsl id has no matching row; Page_Load's catch then
                    // reports the error.
                    lblXsl.Text = context.Xsl.Single(s => s.Id == efSub.XslId).Name;
                }
            }
            //check if is missing (no blankett recieved from Vault)
            if (!subscription.IsMimelioBlankettIDNull())
            {
                edTempDS = service.GetMimelioBlankettByMimelioBlankettID(subscription.MimelioBlankettID);
                if (edTempDS != null)
                {
                    lblMimelioBlankett.Text = edTempDS.MimelioBlankett[0].Name;
                }
            }
            else
            {
                // Placeholder text shown when the subscription has no MimelioBlankettID.
                lblMimelioBlankett.Text = "[Ingen XFT]";
            }
            if (!subscription.IsFromDateNull())
                lblFromDate.Text = subscription.FromDate.ToShortDateString();
            if (!subscription.IsToDateNull())
                lblToDate.Text = subscription.ToDate.ToShortDateString();
            // The category caption is looked up only when SecurityLevel is null; when a security
            // level is set, lblTemplateCategory keeps its markup text.
            if (!subscription.IsSecurityLevelNull())
                lblSecurityLevel.Text = subscription.SecurityLevel.ToString();
            else
            {
                using (var context = new PriroroContext())
                {
                    global::eDocument.Model.Subscription sub = context.Subscriptions.Single(s => s.Id == subscription.SubscriptionID);
                    // SingleOrDefault gives null when no category matches, and the label is then
                    // left unchanged.
                    Category category = context.Category.SingleOrDefault(c => c.Id == sub.CategoryId);
                    if (category != null)
                    {
                        lblTemplateCategory.Text = category.Caption;
                    }
                }
            }
        }

        private void BindGrid()
        {
            dgProcesses.DataSource = ds.ProcessOnSubscription;
            dgProcesses.DataBind();
            // With no processes, the grid is hidden and the empty message is shown instead; the
            // two are always shown the other way round.
            if (ds.ProcessOnSubscription.Count == 0)
            {
                dgProcesses.Visible = false;
                lblNoProcessesMessage.Visible = true;
            }
            else
            {
                dgProcesses.Visible = true;
                lblNoProcessesMessage.Visible = false;
            }
        }

        private Guid GetProcessID(System.Web.UI.WebControls.DataGridItem item)
        {
            // Column 1 of the grid holds the Process ID; the Guid constructor throws if the cell
            // text is not a GUID.
            Guid id = new Guid(item.Cells[1].Text);
            return id;
        }

        private void DisableMoveDown(System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            ((WebControl)e.Item.Cells[8].Controls[0]).Enabled = false;
        }

        private void DisableMoveUp(System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            ((WebControl)e.Item.Cells[7].Controls[0]).Enabled = false;
        }

        private void SwapProcess(Service.eDocumentDataSet.ProcessOnSubscriptionRow moveDown, Service.eDocumentDataSet.ProcessOnSubscriptionRow moveUp)
        {
            // Swaps the two neighbours' positions by shifting each Sequence by one: with sequences
            // 2 and 3, moveDown becomes 3 and moveUp becomes 2. This assumes the two rows are
            // adjacent.
            moveDown.Sequence++;
            moveUp.Sequence--;
        }

        private Guid GetProcessOnSubscriptionID(System.Web.UI.WebControls.DataGridItem item)
        {
            // Column 0 holds the ProcessOnSubscription ID, which the grid commands use to find
            // their row.
            Guid id = new Guid(item.Cells[0].Text);
            return id;
        }

        private int GetProcessModeCode(System.Web.UI.WebControls.DataGridItem item)
        {
            // Column 5 holds the process mode code; Convert.ToInt32 throws on text that is not
            // numeric.
            return System.Convert.ToInt32(item.Cells[5].Text);
        }

        #region Web Form Designer generated code

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Handlers are attached in InitializeComponent before base.OnInit, so they are in
            // place before postback events are raised.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgProcesses.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgProcesses_ItemCommand);
            this.dgProcesses.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgProcesses_DeleteCommand);
            this.dgProcesses.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgProcesses_ItemDataBound);
        }

        #endregion

        private void dgProcesses_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            Guid id = GetProcessOnSubscriptionID(e.Item);
            int index = -1;
            // Delete on a loaded row only marks it Deleted; the row stays in the collection until
            // changes are accepted, so index i + 1 still points at the row after it.
            for (int i = 0; i < ds.ProcessOnSubscription.Count; i++)
            {
                Service.eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                if (row.ProcessOnSubscriptionID == id)
                {
                    row.Delete();
                    index = i + 1;
                    break;
                }
            }
            // Closes the gap in the numbering. With sequences 1,2,3,4 and the second row deleted,
            // the rows after it become 2 and 3, provided table order follows Sequence.
            for (int i = index; i < ds.ProcessOnSubscription.Count; i++)
            {
                Service.eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                row.Sequence--;
            }
            try
            {
                service.Update(ds);
                // Reloads only after a successful update, which also resets ProcessCount before
                // the rebind.
                GetData();
                BindGrid();
            }
            catch (Exception ex)
            {
                lblMessage.Text = "Unable to remove the process. An error occured: " + ex.Message;
            }
        }

        #region Click Methods

        private void dgProcesses_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // DataGrid raises ItemCommand for every command button, Delete included, and raises
            // DeleteCommand as well. Skipping Delete here keeps the removal from running twice.
            if (e.CommandName != "Delete")
            {
                if (e.CommandName == "MoveDown")
                {
                    Guid id = GetProcessOnSubscriptionID(e.Item);
                    for (int i = 0; i < ds.ProcessOnSubscription.Count; i++)
                    {
                        Service.eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                        if (row.ProcessOnSubscriptionID == id)
                        {
                            // ItemDataBound disables MoveDown on the last row, so a click from the
                            // grid always has a row at i + 1.
                            SwapProcess(row, ds.ProcessOnSubscription[i + 1]);
                            break;
                        }
                    }
                }
                else if (e.CommandName == "MoveUp")
                {
                    Guid id = GetProcessOnSubscriptionID(e.Item);
                    for (int i = 0; i < ds.ProcessOnSubscription.Count; i++)
                    {
                        Service.eDocumentDataSet.ProcessOnSubscriptionRow row = ds.ProcessOnSubscription[i];
                        if (row.ProcessOnSubscriptionID == id)
                        {
                            // MoveUp is disabled on the first row, so i - 1 is a valid index here.
                            SwapProcess(ds.ProcessOnSubscription[i - 1], row);
                            break;
                        }
                    }
                }
                try
                {
                    service.Update(ds);
                }
                catch (Exception ex)
                {
                    lblMessage.Text = "Unable to move the Process up or down. An error occured: " + ex.Message;
                }
                // Reloads even when the update failed, which throws away the unsaved sequence
                // changes and shows the stored order again.
                GetData();
                BindGrid();
            }
        }
        #endregion

        private void dgProcesses_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only data rows are counted; header, footer and other item types pass through
            // unchanged.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                Guid id = GetProcessID(e.Item);
                // Process rows come from the merge in GetData. The name replaces whatever column 2
                // was bound to.
                Service.eDocumentDataSet.ProcessRow row = ds.Process.FindByProcessID(id);
                e.Item.Cells[2].Text = row.Name; //Process Name
                // Example with three rows: the counter goes 0, 1, 2, so row 0 loses MoveUp and row
                // 2 loses MoveDown. With a single row, both buttons are disabled.
                if (ProcessCount == 0)
                {
                    DisableMoveUp(e);
                }
                if (ProcessCount == ds.ProcessOnSubscription.Count - 1)
                {
                    DisableMoveDown(e);
                }
                ProcessCount++;
            }
        }

        #region Button Clicks

        protected void btnAttachProcess_Click(object sender, System.EventArgs e)
        {
            // Passes the raw SubscriptionID query value on to the attach page.
            Response.Redirect("~/Subscription/AttachProcess.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);
        }

        protected void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Sends the same SubscriptionID query value on to the edit page.
            Response.Redirect("~/Subscription/SubscriberEdit.aspx?SubscriptionID=" + Request.QueryString["SubscriptionID"]);
        }

        #endregion
    }
}
