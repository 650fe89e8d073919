/*
 * Shows all directory records of the current consumer in a DataGrid and handles its row commands.
 * BindGrid fetches the records through the service into the ds and service fields and binds them;
 * Page_Load calls it on every request, so the grid handlers that run later use those same fields.
 * Row commands read the record id from the first cell: Edit and Details redirect, Delete removes
 * the row and saves. While each row binds, the full path cell is built from the consumer's root
 * folder and the relative path cell.
 */
namespace eDocument.Server.Administrator.FileSystemDirectory
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;
  using global::eDocument.Server.Administrator.eDocument.Server.Services;

  public class List : System.Web.UI.Page
  {
    protected System.Web.UI.HtmlControls.HtmlForm Form1;
    protected System.Web.UI.WebControls.DataGrid dgFileSystemDirectories;
    protected System.Web.UI.WebControls.Label lblMessage;

    private global::eDocument.Server.Administrator.eDocument.Server.Services.eDocumentDataSet ds;
    private global::eDocument.Server.Administrator.eDocument.Server.Services.AdministratorService service;
    
    protected void Page_Load(object sender, System.EventArgs e)
    {
      lblMessage.Text = "";
      
      if(!SessionData.IsAdministratorLoggedIn)
        Response.Redirect("~/Forbidden.aspx");

      BindGrid();
    }

    /// <summary>
    /// Called from Page_Load and again after a delete, so the grid always shows what the service
    /// currently returns.
    /// </summary>
    private void BindGrid()
    {
      service = ServiceLocator.GetService();
      ds = service.GetFileSystemDirectories(SessionData.ConsumerID);
			
      dgFileSystemDirectories.DataSource = ds.FileSystemDirectory;
      dgFileSystemDirectories.DataBind();
    }

    /// <summary>
    /// Both overloads read the id from cell 0, so the grid's first column must hold the id as text;
    /// anything that is not a Guid throws.
    /// </summary>
    private Guid GetFileSystemDirectoryID(DataGridCommandEventArgs e)
    {
      Guid fileSystemDirectoryID = new Guid(e.Item.Cells[0].Text);

      return fileSystemDirectoryID;
    }

    private Guid GetFileSystemDirectoryID(DataGridItemEventArgs e)
    {
      Guid fileSystemDirectoryID = new Guid(e.Item.Cells[0].Text);

      return fileSystemDirectoryID;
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
      this.dgFileSystemDirectories.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgFileSystemDirectories_ItemCommand);
      this.dgFileSystemDirectories.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.dgFileSystemDirectories_SortCommand);
      this.dgFileSystemDirectories.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgFileSystemDirectories_DeleteCommand);
      this.dgFileSystemDirectories.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgFileSystemDirectories_ItemDataBound);
    }
    #endregion
    private void dgFileSystemDirectories_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
      try
      {
        Guid fileSystemDirectoryID = GetFileSystemDirectoryID(e);
        // Delete only marks the row in ds; the service's Update applies the removal. If the id is
        // not in the table, the lookup returns null and the call throws, which the catch reports.
        ds.FileSystemDirectory.FindByFileSystemDirectoryID(fileSystemDirectoryID).Delete();

        service.Update(ds);
      }
      catch(Exception ex)
      {
        lblMessage.Text = "Unable to delete FileSystemDirectory. An error occured: " + ex.Message;
      }

      // Rebinding runs even after a failure, reloading from the service.
      BindGrid();			
    }
    private void dgFileSystemDirectories_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
    {
      // Any command other than Edit or Details does nothing here.
      if(e.CommandName == "Edit")
      {
        Response.Redirect("~/FileSystemDirectory/Edit.aspx?FileSystemDirectoryID=" 
          + GetFileSystemDirectoryID(e).ToString());
      }
      else if(e.CommandName == "Details")
      {
        Response.Redirect("~/FileSystemDirectory/Details.aspx?FileSystemDirectoryID=" + GetFileSystemDirectoryID(e).ToString());
      }
    }

    private void dgFileSystemDirectories_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
    {
      // Select with a null filter returns every row ordered by the clicked column's sort
      // expression, such as "Name" or "Name DESC"; the order is not stored, so the next request
      // shows the unsorted list.
      dgFileSystemDirectories.DataSource = ds.FileSystemDirectory.Select(null, e.SortExpression);
      dgFileSystemDirectories.DataBind();
    }

    private void dgFileSystemDirectories_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
    {
      try
      {
        // Header, footer and other item types are skipped; the single | evaluates both comparisons
        // but gives the same result as ||.
        if(e.Item.ItemType == ListItemType.Item | e.Item.ItemType == ListItemType.AlternatingItem)
        {
          // The service is asked for the root once per data row.
          string directoryRoot = service.GetFileSystemDirectoryFolder(SessionData.ConsumerID);
          string actualRelativePath = e.Item.Cells[3].Text;

          // Cell 3 holds the relative path and cell 4 receives the joined result; one backslash is
          // added only when neither part has one, so D:\Root and Inbox give D:\Root\Inbox.
          if(!directoryRoot.EndsWith ("\\") && !actualRelativePath.StartsWith("\\"))
            directoryRoot += "\\";

          e.Item.Cells[4].Text = directoryRoot + actualRelativePath;
        }
      }
      catch(Exception ex)
      {
        lblMessage.Text = "Failed to display the actual path: " + ex.Message;			
      }
    }
  }
}
