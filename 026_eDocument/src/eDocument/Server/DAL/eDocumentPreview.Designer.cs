using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.DAL
{	
	public class eDocumentPreview : BaseComponent	{
        private System.Data.SqlClient.SqlDataAdapter eDocumentPreviewAdapter;
		private System.Data.SqlClient.SqlConnection connection;
		private System.Data.SqlClient.SqlDataAdapter getEDocumentPreviewByEDocumentPreviewIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public eDocumentPreview(System.ComponentModel.IContainer container)	{
			container.Add(this);
			InitializeComponent();
		}

		public eDocumentPreview()	{			
			InitializeComponent();
			connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}		

		#region Component Designer generated code 
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.eDocumentPreviewAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.connection = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getEDocumentPreviewByEDocumentPreviewIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
			// 
			// eDocumentPreviewAdapter
			// 
			this.eDocumentPreviewAdapter.DeleteCommand = this.sqlDeleteCommand1;
			this.eDocumentPreviewAdapter.InsertCommand = this.sqlInsertCommand1;
			this.eDocumentPreviewAdapter.SelectCommand = this.sqlSelectCommand1;
			this.eDocumentPreviewAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentPreview", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("eDocumentPreviewID", "eDocumentPreviewID"),
            new System.Data.Common.DataColumnMapping("UploadedOn", "UploadedOn"),
            new System.Data.Common.DataColumnMapping("UploadedByAdministratorID", "UploadedByAdministratorID"),
            new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
            new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
            new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			this.eDocumentPreviewAdapter.UpdateCommand = this.sqlUpdateCommand1;
			this.eDocumentPreviewAdapter.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.Adapter_RowUpdated);
			this.eDocumentPreviewAdapter.RowUpdating += new System.Data.SqlClient.SqlRowUpdatingEventHandler(this.Adapter_RowUpdating);

			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "[eDocumentPreview_Delete]";
			this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlDeleteCommand1.Connection = this.connection;
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.sqlDeleteCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_eDocumentPreviewID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentPreviewID", System.Data.DataRowVersion.Original, null));
			// 
			// connection
			// 
			this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "[eDocumentPreview_Insert]";
			this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlInsertCommand1.Connection = this.connection;
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@eDocumentPreviewID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentPreviewID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UploadedOn", System.Data.SqlDbType.DateTime, 8, "UploadedOn"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UploadedByAdministratorID", System.Data.SqlDbType.UniqueIdentifier, 16, "UploadedByAdministratorID"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 4, "ForwardValidationMode"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 4, "BackwardValidationMode"));
			this.sqlInsertCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary"));
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "[eDocumentPreview_Select]";
			this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "[eDocumentPreview_Update]";
			this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlUpdateCommand1.Connection = this.connection;
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@eDocumentPreviewID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentPreviewID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UploadedOn", System.Data.SqlDbType.DateTime, 8, "UploadedOn"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@UploadedByAdministratorID", System.Data.SqlDbType.UniqueIdentifier, 16, "UploadedByAdministratorID"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 4, "ForwardValidationMode"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 4, "BackwardValidationMode"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Binary", System.Data.SqlDbType.VarBinary, -1, "Binary"));
			this.sqlUpdateCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Original_eDocumentPreviewID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentPreviewID", System.Data.DataRowVersion.Original, null));
			// 
			// getEDocumentPreviewByEDocumentPreviewIDAdapter
			// 
			this.getEDocumentPreviewByEDocumentPreviewIDAdapter.SelectCommand = this.sqlSelectCommand2;
			this.getEDocumentPreviewByEDocumentPreviewIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentPreview", new System.Data.Common.DataColumnMapping[] {
            new System.Data.Common.DataColumnMapping("eDocumentPreviewID", "eDocumentPreviewID"),
            new System.Data.Common.DataColumnMapping("UploadedOn", "UploadedOn"),
            new System.Data.Common.DataColumnMapping("UploadedByAdministratorID", "UploadedByAdministratorID"),
            new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
            new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
            new System.Data.Common.DataColumnMapping("Binary", "Binary")})});
			// 
			// sqlSelectCommand2
			// 
			this.sqlSelectCommand2.CommandText = "[eDocumentPreview_GetByeDocumentPreviewID]";
			this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand2.Connection = this.connection;
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null));
			this.sqlSelectCommand2.Parameters.Add(new System.Data.SqlClient.SqlParameter("@eDocumentPreviewID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentPreviewID"));
		}
		#endregion
		
        public void Update(eDocumentDataSet ds)
        {
            eDocumentPreviewAdapter.Update(ds);
        }

        public eDocumentDataSet GetAll()
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocumentPreviewAdapter.Fill(ds);
            return ds;
        }

        public eDocumentDataSet.eDocumentPreviewRow GetByEDocumentPreviewID(Guid eDocumentPreviewID)
        {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocumentDataSet.eDocumentPreviewRow row = null;
            getEDocumentPreviewByEDocumentPreviewIDAdapter.SelectCommand.Parameters["@eDocumentPreviewID"].Value = eDocumentPreviewID;
            getEDocumentPreviewByEDocumentPreviewIDAdapter.Fill(ds);
            if (ds.eDocumentPreview.Count!=0)
            {
                row = ds.eDocumentPreview[0];
            }
            return row;
        }
    }
}
