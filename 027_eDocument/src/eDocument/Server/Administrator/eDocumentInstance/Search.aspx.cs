/*
 * Searches eDocument instances for an administrator by consumer, template, saved and submitted
 * flags and a submitted date range. It then either shows the matches in a grid or hands their IDs
 * to the batch-process or workflow-status page. Page_Load fills the consumer list once and
 * rebuilds the template list on every request while keeping its selection. BuildRequest turns the
 * form into a SearchInstanceRequest, or returns null after marking a bad date, and all three
 * buttons start from it. The two hand-off buttons rerun the search and pass the IDs through the
 * eDocumentInstanceIDs session entry.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;

namespace eDocument.Server.Administrator.eDocumentInstance
{
	using Services = global::eDocument.Server.Administrator.eDocument.Server.Services;
	public class Search : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the template list's selection across the rebuild in
		/// PopulatevlaRenTemplatesListBox; its default of 0 selects the '[Alle]' entry.
		/// </summary>
		private int templateSelctedIndex;
		
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.ListBox lbConsumer;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.ListBox lbIsSubmitted;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.ListBox ListBox3;
		protected System.Web.UI.WebControls.ListBox lbIsSaved;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.ListBox lbEDocumentTemplate;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button btnSearch;
		protected System.Web.UI.WebControls.DataGrid dgInstances;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label lblCount;
		protected System.Web.UI.WebControls.Button btnExecuteProcess;
		protected System.Web.UI.WebControls.Label Label6;
		protected System.Web.UI.WebControls.Label Label7;
		protected System.Web.UI.WebControls.TextBox txtFrom;
		protected System.Web.UI.WebControls.TextBox txtTo;
		protected System.Web.UI.WebControls.Label lblInvalidFrom;
		protected System.Web.UI.WebControls.Label lblInvalidTo;
    protected System.Web.UI.WebControls.Button btnConnectToWorkflow;



		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!SessionData.IsAdministratorLoggedIn ) Response.Redirect("~/Forbidden.aspx");
			
			try
			{
				lblMessage.Text = string.Empty;
				lblCount.Text = string.Empty;
				if(!IsPostBack)
				{
					// On postbacks the consumers come from view state, which keeps the chosen
					// consumer.
					PopulateConsumersListBox();
				}
				// Runs on every request. Posted selections are loaded before Page_Load, so the
				// current template choice is captured before the list is rebuilt.
				PopulatevlaRenTemplatesListBox();
			}
			catch(Exception ex)
			{
				lblMessage.Text = ex.Message;
			}
		}

		private void PopulateConsumersListBox()
		{
			Services.AdministratorService service = ServiceLocator.GetService();
			Services.eDocumentDataSet ds = service.GetConsumers(SessionData.ConsumerID);
			lbConsumer.DataSource = ds.Consumer.Select(null,"Name ASC");
			lbConsumer.DataBind();
			// Index 0 is the '[Alle]' entry, which BuildRequest reads as no consumer filter.
			lbConsumer.Items.Insert(0, new ListItem("[Alle]", "All"));
			lbConsumer.SelectedIndex = 0;
		}

		private void PopulatevlaRenTemplatesListBox()
		{
			Services.AdministratorService service = ServiceLocator.GetService();
			Services.eDocumentDataSet ds = service.GetEDocumentTemplates(SessionData.ConsumerID);
			DataRow[] rows = ds.eDocumentTemplate.Select(null,"Name ASC");

			// The index is read before Clear. Because the rebuilt list again has '[Alle]' at 0 and
			// the same sorted templates after it, the same index picks the same template. If the
			// list has become shorter, setting SelectedIndex below throws
			// ArgumentOutOfRangeException, which Page_Load shows in lblMessage.
			if(lbEDocumentTemplate.SelectedIndex != -1)
				templateSelctedIndex = lbEDocumentTemplate.SelectedIndex;

			lbEDocumentTemplate.Items.Clear();
			foreach(Services.eDocumentDataSet.eDocumentTemplateRow row in rows)
			{
				ListItem item = new ListItem();
				item.Text = row.Name;
				item.Value = row.eDocumentTemplateID.ToString();
				// The short name becomes the item's title attribute.
				item.Attributes.Add("title", row.ShortName);
				lbEDocumentTemplate.Items.Add(item);
			}
			lbEDocumentTemplate.DataBind();
			lbEDocumentTemplate.Items.Insert(0, new ListItem("[Alle]", "All"));
			lbEDocumentTemplate.SelectedIndex = templateSelctedIndex;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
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
		#endregion

		protected void btnSearch_Click(object sender, System.EventArgs e)
		{
      try
      {
        lblMessage.Text = string.Empty;
        lblCount.Text = string.Empty;
        Services.SearchInstanceRequest request = BuildRequest ();
        // A null request means a date failed to parse, and that date's label already says so.
        if (request != null)
        {
          Services.AdministratorService service = ServiceLocator.GetService ();
          Services.SearchInstanceResult result = service.SearchInstance (request);
          // Each service proxy is copied into a Model.eDocumentInstance through LoadProxy before
          // binding. A null Instances array gives an empty grid and a count of 0.
          var arr = new ArrayList ();
          if (result.Instances != null)
          {
            foreach (Services.eDocumentInstance instance in result.Instances)
            {
              var item = new Model.eDocumentInstance ();
              item.LoadProxy (instance);
              arr.Add (item);
            }
          }
          dgInstances.DataSource = arr;
          dgInstances.DataBind ();
          lblCount.Text = arr.Count.ToString ();
          // The process button is enabled once a search has hits. It is also enabled in the branch
          // below, where the form was rejected.
          if (arr.Count != 0)
          {
            btnExecuteProcess.Enabled = true;
          }
        }
        else
        {
          btnExecuteProcess.Enabled = true;
        }
      }
      catch (Exception ex)
      {
        lblMessage.Text = ex.Message;
      }
		}

    /// <summary>
    /// Util method to build search instance request from form variables
    /// </summary>
    /// <returns></returns>
		private Services.SearchInstanceRequest BuildRequest()
		{
			Services.SearchInstanceRequest request = new Services.SearchInstanceRequest();
			// Index 0 of each list box means no filter for that field, and only other selections
			// add a criterion. Each flag is sent together with its Set flag set to true. The flag
			// value goes through Convert.ToBoolean, so the selected value must read True or False.
			if(lbConsumer.SelectedIndex != 0)
			{
				request.SubmittedByConsumerID = new Guid(lbConsumer.SelectedValue);
			}
			if(lbEDocumentTemplate.SelectedIndex != 0)
			{
				request.eDocumentTemplateID = new Guid(lbEDocumentTemplate.SelectedValue);
			}
			if(lbIsSaved.SelectedIndex != 0)
			{
				request.IsSavedSet = true;
				request.IsSaved = Convert.ToBoolean(lbIsSaved.SelectedValue);
			}
			if(lbIsSubmitted.SelectedIndex != 0)
			{
				request.IsSubmittedSet = true;
				request.IsSubmitted = Convert.ToBoolean(lbIsSubmitted.SelectedValue);
			}
			if(txtFrom.Text.Length != 0)
			{
				try
				{
					// The text is parsed with Convert.ToDateTime and sent back as a string through
					// ToString, both in the current culture. A parse failure marks the field and
					// stops the build, so a bad from-date hides any problem with the to-date.
					request.SubmittedFromDate = Convert.ToDateTime(txtFrom.Text).ToString();
				}
				catch
				{
					lblInvalidFrom.Text = "Ugyldig fradato";
					return null;
				}
			}
	
			if(txtTo.Text.Length != 0)
			{
				try
				{
					request.SubmittedToDate = Convert.ToDateTime(txtTo.Text).ToString();
				}
				catch
				{
					lblInvalidTo.Text = "Ugyldig tildato";
					return null;
				}
			}

			return request;
		}


    /// <summary>
    /// Adds search results instances to the session and redirects to that list as input 
    /// to the process execution page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnExecuteProcess_Click(object sender, System.EventArgs e)
    {
      // The search is run again from the form rather than taken from the grid, so the IDs match
      // the form as it stands at the click.
      Services.SearchInstanceRequest request = BuildRequest();
      if(request == null) return;
      Services.AdministratorService service = ServiceLocator.GetService();
      Services.SearchInstanceResult result = service.SearchInstance(request);
      if(result.Instances != null && result.Instances.Length != 0)
      {
        // Each ID is followed by a semicolon, so two instances give 'id1;id2;' with a trailing
        // separator.
        var sb = new StringBuilder();
        foreach(Services.eDocumentInstance i in result.Instances)
        {
          sb.Append(i.eDocumentInstanceID);
          sb.Append(";");
        }
        Session["eDocumentInstanceIDs"] = sb.ToString();
      }
      else
      {
        // With no hits the key is removed, so the next page does not see a list from an earlier
        // search.
        Session.Remove("eDocumentInstanceIDs");
      }
      Response.Redirect("~/Process/ExecuteBatch.aspx");
    }

    /// <summary>
    /// Adds search results to the session and redirects to the workflow status page
    /// that handles workflow connections.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnConnectToWorkflow_Click (object sender, EventArgs e)
    {
      // Same steps as the process button and the same eDocumentInstanceIDs session key, but the
      // list goes to the workflow status page.
      Services.SearchInstanceRequest request = BuildRequest ();
      if (request == null) return;
      Services.AdministratorService service = ServiceLocator.GetService ();
      Services.SearchInstanceResult result = service.SearchInstance (request);
      if (result.Instances != null && result.Instances.Length != 0)
      {
        var sb = new StringBuilder ();
        foreach (Services.eDocumentInstance i in result.Instances)
        {
          sb.Append (i.eDocumentInstanceID);
          sb.Append (";");
        }
        Session["eDocumentInstanceIDs"] = sb.ToString ();
      }
      else
      {
        Session.Remove ("eDocumentInstanceIDs");
      }
      Response.Redirect ("~/Workflow/SetStatus.aspx");
    }
	}
}
