/*
 * Lists the processes reachable from consumers whose name matches a search term. Page_Load takes
 * the term from the text box or, failing that, from the Consumer request value, and calls BindGrid
 * only when the term is non-empty. BindGrid looks up the matching consumers and follows each
 * consumer's subscribed list items to the processes on those subscriptions. It merges those
 * processes into one data set per consumer and emits one table row per process, each with a link
 * to the process details page. The table and the no-processes label are hidden at the start of
 * every load, and BindGrid shows one of them.
 */
namespace eDocument.Server.Administrator.Process
{
	using AdministratorService = global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService;
	using System;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using global::eDocument.Server.Administrator.eDocument.Server.Services;

	/// <summary>
	///		Summary description for Search.
	/// </summary>
	public class Search : Page
	{
		#region Private private properties
		protected System.Web.UI.WebControls.Label lblConsumer;
		protected System.Web.UI.WebControls.TextBox txtConsumer;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Table tblProcesses;
		protected System.Web.UI.WebControls.Label lblNoProcesses;
		protected System.Web.UI.WebControls.Label lblMessage;
		#endregion

		private eDocumentDataSet ds;
		private AdministratorService service;

		#region Private event handlers
		protected void Page_Load(object sender, EventArgs e){
			if(!Authorizor.IsAuthorized(false, false)){
				Response.Redirect("~/Forbidden.aspx");
			}
			// The term is read before the visibility resets. A term that comes from the request is
			// copied into the text box because BindGrid searches on txtConsumer.Text.
			string consumer = getConsumer();
			lblMessage.Text = string.Empty;
			tblProcesses.Visible = false;
			lblNoProcesses.Visible = false;
			if (consumer != null && consumer != string.Empty) {
				txtConsumer.Text = consumer;
				BindGrid();
			}
		}

		/// <summary>
		/// A posted text box value wins. The Request indexer, which searches the query string,
		/// form, cookies and server variables, is only the fallback, so a link can open the page
		/// with results already shown.
		/// </summary>
		private string getConsumer() {
			string consumer = string.Empty;
			consumer = txtConsumer.Text;
			if (consumer == null || consumer == string.Empty)
				consumer = Request["Consumer"];
			return consumer;
		}
		
        private void BindGrid() {
            service = ServiceLocator.GetService();
            if (txtConsumer.Text != null && txtConsumer.Text != string.Empty) {
                ds = service.GetConsumerByName(txtConsumer.Text);
            }
            // Only the number of matching consumers decides which control is shown. If consumers
            // match but none has processes, the table is shown with no rows.
            if (ds.Consumer.Count > 0) {
                String css = "AlternatingItemStyle";
                foreach (eDocumentDataSet.ConsumerRow consumerRow in ds.Consumer) {
                    // A fresh data set per consumer keeps processes from carrying over between
                    // consumers. Merge matches rows by primary key, so a process reached through
                    // several subscriptions appears only once.
                    eDocumentDataSet dsDistinctProcesses = new eDocumentDataSet();
                    eDocumentDataSet dsProcessesOnSubscription = new eDocumentDataSet();
                    eDocumentDataSet dsSubscriptionListItem = new eDocumentDataSet();
                    dsSubscriptionListItem = service.GetSubscriptionListItemsSubscribedByConsumer(consumerRow.ConsumerID);
                    dsProcessesOnSubscription = null;
                    foreach (eDocumentDataSet.SubscriptionListItemRow subscriptionListItemRow in dsSubscriptionListItem.SubscriptionListItem) {
                        dsProcessesOnSubscription = service.GetProcessOnSubscriptionBySubscriptionID(subscriptionListItemRow.SubscriptionID);
                        dsDistinctProcesses.Merge(dsProcessesOnSubscription.Process);
                    }
                    // rowNumber restarts for each consumer, so the consumer name is written only
                    // in that consumer's first row. Later rows leave the first cell empty, which
                    // groups them under the name.
                    int rowNumber = 0;
                    foreach (eDocumentDataSet.ProcessRow processRow in dsDistinctProcesses.Process) {
                        rowNumber++;
                        // css flips before every row and is not reset per consumer, so the stripes
                        // continue across consumers. Starting from AlternatingItemStyle, the first
                        // row gets ItemStyle and the second gets AlternatingItemStyle.
                        css = (css == "AlternatingItemStyle" ? "ItemStyle" : "AlternatingItemStyle");
                        TableRow tableRow = new TableRow();
                        tableRow.CssClass = css;
                        TableCell tCell1 = new TableCell();
                        if (rowNumber == 1)
                          tCell1.Text = HttpUtility.HtmlEncode(consumerRow.Name);

                        tableRow.Cells.Add(tCell1);
                        TableCell tCell2 = new TableCell();
                        tCell2.Text = HttpUtility.HtmlEncode(processRow.Name);
                        tableRow.Cells.Add(tCell2);
                        TableCell tCell3 = new TableCell();
                        tCell3.Text = HttpUtility.HtmlEncode(processRow.Comment);
                        tableRow.Cells.Add(tCell3);

                        // The link points to the details page in the same folder and carries the
                        // ProcessID that its GetData reads.
                        HtmlAnchor htmlAnchor = new HtmlAnchor();
                        TableCell tCell4 = new TableCell();
                        htmlAnchor.HRef = "Details.aspx?ProcessID=" + processRow.ProcessID.ToString();
                        htmlAnchor.InnerText = "Detaljer";
                        tCell4.Controls.Add(htmlAnchor);
                        tableRow.Cells.Add(tCell4);
                        tblProcesses.Rows.Add(tableRow);
                    }
                }
                tblProcesses.Visible = true;
                lblNoProcesses.Visible = false;
            } else {
                tblProcesses.Visible = false;
                lblNoProcesses.Visible = true;
            }
        }
		#endregion
	}
}
