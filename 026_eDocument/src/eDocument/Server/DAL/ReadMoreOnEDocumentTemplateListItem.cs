/*
 * Reads, for one template, display rows that carry each read-more link's caption, URL, image and
 * popup-window options together with its placement on the template (sequence, section id and
 * name), through one stored procedure. The result goes into the
 * ReadMoreOnEDocumentTemplateListItem table of a new eDocumentDataSet; the component has no
 * commands for saving changes back.
 */
namespace eDocument.Server.DAL
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlClient;
	using eDocument.Server.Common;
	
	
	[global::System.ComponentModel.DesignerCategoryAttribute("Component")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
	public class ReadMoreOnEDocumentTemplateListItem : System.ComponentModel.Component
	{
		/// <summary>
		/// Its mapping names every returned column, and the "Table" entry routes the result set
		/// into the list-item table rather than a new table named "Table".
		/// </summary>
		private global::System.Data.SqlClient.SqlDataAdapter getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter;
		private global::System.Data.SqlClient.SqlConnection connection;
		private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private global::System.ComponentModel.Container components = null;
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public ReadMoreOnEDocumentTemplateListItem(global::System.ComponentModel.IContainer container)
		{
			container.Add(this);
			this.InitializeComponent();
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public ReadMoreOnEDocumentTemplateListItem()
		{
			this.InitializeComponent();
			// InitializeComponent already sets the configured connection string; this constructor
			// sets it again.
			connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		protected override void Dispose(bool disposing)
		{
			if ((disposing == true))
			{
				if ((this.components != null))
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		#region Component Designer generated code
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		private void InitializeComponent()
		{
			this.getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
			this.connection = new global::System.Data.SqlClient.SqlConnection();
			this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
			// 
			// getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter
			// 
			this.getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand1;
			this.getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "ReadMoreOnEDocumentTemplateListItem", new global::System.Data.Common.DataColumnMapping[] {
                        new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                        new global::System.Data.Common.DataColumnMapping("Caption", "Caption"),
                        new global::System.Data.Common.DataColumnMapping("ImageUrl", "ImageUrl"),
                        new global::System.Data.Common.DataColumnMapping("HrefTarget", "HrefTarget"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptWindowName", "JavaScriptWindowName"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptWindowWidth", "JavaScriptWindowWidth"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptWindowHeight", "JavaScriptWindowHeight"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromLeft", "JavaScriptWindowPositionFromLeft"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromTop", "JavaScriptWindowPositionFromTop"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptResizableWindow", "JavaScriptResizableWindow"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowScrollBars", "JavaScriptShowScrollBars"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowFileMenuBar", "JavaScriptShowFileMenuBar"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowToolBar", "JavaScriptShowToolBar"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowAddressBar", "JavaScriptShowAddressBar"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowLinkBar", "JavaScriptShowLinkBar"),
                        new global::System.Data.Common.DataColumnMapping("JavaScriptShowStatusBar", "JavaScriptShowStatusBar"),
                        new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                        new global::System.Data.Common.DataColumnMapping("ReadMoreItemMode", "ReadMoreItemMode"),
                        new global::System.Data.Common.DataColumnMapping("Url", "Url"),
                        new global::System.Data.Common.DataColumnMapping("ReadMoreOnEDocumentTemplateID", "ReadMoreOnEDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new global::System.Data.Common.DataColumnMapping("Sequence", "Sequence"),
                        new global::System.Data.Common.DataColumnMapping("SectionID", "SectionID"),
                        new global::System.Data.Common.DataColumnMapping("SectionName", "SectionName")})});
			// 
			// connection
			// 
			this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "[ReadMoreOnEDocumentTemplateListItem_GetByEDocumentTemplateID]";
			this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
			this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
		}
		#endregion
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "16.0.0.0")]
		public eDocument.Server.Model.eDocumentDataSet GetByEDocumentTemplateID(global::System.Guid eDocumentTemplateID)
		{
			// A new dataset per call, so results from earlier calls are not mixed in.
			eDocument.Server.Model.eDocumentDataSet dataSet = new eDocument.Server.Model.eDocumentDataSet();
			// Constraint checks are off so the list-item table can be loaded on its own.
			dataSet.EnforceConstraints = false;
			// Sets the template id on the adapter's stored command, where it stays until the next
			// call replaces it.
			getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((object)(eDocumentTemplateID));
			// Opens the connection if closed for the fill and closes it again; a template with no
			// links leaves the table empty.
			this.getReadMoreOnEDocumentTemplateListItemByEDocumentTemplateIDAdapter.Fill(dataSet);
			return dataSet;
		}
	}
}
