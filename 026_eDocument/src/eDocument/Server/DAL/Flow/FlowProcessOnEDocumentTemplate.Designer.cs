namespace eDocument.Server.DAL.Flow {
    
    
    [System.Obsolete("FlowProcess is now attached to subscription", true)]
    public class FlowProcessOnEDocumentTemplate : System.ComponentModel.Component {
        
        private System.Data.SqlClient.SqlDataAdapter flowProcessOnEDocumentTemplateAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        
        private System.Data.SqlClient.SqlDataAdapter getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private System.Data.SqlClient.SqlDataAdapter getByFlowProcessIDAndEdocumentTemplateIDAdapter;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        
        private System.Data.SqlClient.SqlDataAdapter getFlowProcessesOnEDocumentTemplateByFlowProcessID;

        private System.Data.SqlClient.SqlDataAdapter getVIEWtemplatesByFlowProcessId;

        private System.Data.SqlClient.SqlCommand sqlCommand1;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FlowProcessOnEDocumentTemplate(System.ComponentModel.IContainer container) {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public FlowProcessOnEDocumentTemplate() {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlowProcessOnEDocumentTemplate));
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.flowProcessOnEDocumentTemplateAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.getFlowProcessesOnEDocumentTemplateByFlowProcessID = new System.Data.SqlClient.SqlDataAdapter();
            this.getVIEWtemplatesByFlowProcessId = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // flowProcessOnEDocumentTemplateAdapter
            // 
            this.flowProcessOnEDocumentTemplateAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.flowProcessOnEDocumentTemplateAdapter.InsertCommand = this.sqlInsertCommand1;
            this.flowProcessOnEDocumentTemplateAdapter.SelectCommand = this.sqlSelectCommand1;
            this.flowProcessOnEDocumentTemplateAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowProcessOnEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FlowProcessOnEDocumentTemplateID", "FlowProcessOnEDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            this.flowProcessOnEDocumentTemplateAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "dbo.FlowProcessOnEDocumentTemplate_Delete";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_FlowProcessOnEDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "FlowProcessOnEDocumentTemplateID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "FlowProcessID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument.Server;Integrated Secu" +
                "rity=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "dbo.FlowProcessOnEDocumentTemplate_Insert";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FlowProcessOnEDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessOnEDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "dbo.FlowProcessOnEDocumentTemplate_Select";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "dbo.FlowProcessOnEDocumentTemplate_Update";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FlowProcessOnEDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessOnEDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@Original_FlowProcessOnEDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "FlowProcessOnEDocumentTemplateID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "FlowProcessID", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter
            // 
            this.getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowProcessOnEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FlowProcessOnEDocumentTemplateID", "FlowProcessOnEDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[FlowProcessOnEDocumentTemplate_GetByEDocumentTemplateID]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getByFlowProcessIDAndEdocumentTemplateIDAdapter
            // 
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowProcessOnEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FlowProcessOnEDocumentTemplateID", "FlowProcessOnEDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "dbo.FlowProcessOnEDocumentTemplate_GetByFlowProcessIDAndeDocumentTemplateID";
            this.sqlSelectCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16)});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = "SELECT     FlowProcessOnEDocumentTemplateID, FlowProcessID, eDocumentTemplateID\r\nFROM   " +
                "      FlowProcessOnEDocumentTemplate\r\nWHERE     (FlowProcessID = @FlowProcessID" +
                ")";
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessID")});
            // 
            // getFlowProcessesOnEDocumentTemplateByFlowProcessID
            // 
            this.getFlowProcessesOnEDocumentTemplateByFlowProcessID.SelectCommand = this.sqlSelectCommand4;
            this.getFlowProcessesOnEDocumentTemplateByFlowProcessID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "FlowProcessOnEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("FlowProcessOnEDocumentTemplateID", "FlowProcessOnEDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});

            this.getVIEWtemplatesByFlowProcessId.SelectCommand = this.sqlCommand1;
            this.getVIEWtemplatesByFlowProcessId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                new System.Data.Common.DataTableMapping("Table", "FlowProcessOnEDocumentTemplateView", new System.Data.Common.DataColumnMapping[] {
                    new System.Data.Common.DataColumnMapping("FlowProcessOnEDocumentTemplateID", "FlowProcessOnEDocumentTemplateID"),
                    new System.Data.Common.DataColumnMapping("FlowProcessID", "FlowProcessID"),
                    new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                    new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                    new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                    new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                    new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                    new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                    new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                    new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                    new System.Data.Common.DataColumnMapping("Name", "Name"),
                    new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                    new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                    new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                    new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                    new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                    new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                    new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                    new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                    new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                    new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                    new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                    new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                    new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                    new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                    new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                    new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@FlowProcessID", System.Data.SqlDbType.UniqueIdentifier, 16, "FlowProcessID")});
        }
        
        public eDocument.Server.Model.eDocumentDataSet.FlowProcessOnEDocumentTemplateRow GetByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocument.Server.Model.eDocumentDataSet.FlowProcessOnEDocumentTemplateRow row = null;
            this.getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((object)(eDocumentTemplateID));
            this.getFlowProcessOnEDocumentTemplateByEDocumentTemplateIDAdapter.Fill(ds);
            if ((ds.FlowProcessOnEDocumentTemplate.Count != 0)) {
                row = ds.FlowProcessOnEDocumentTemplate[0];
            }
            return row;
        }
        
        public void Update(eDocument.Server.Model.eDocumentDataSet ds) {
            this.flowProcessOnEDocumentTemplateAdapter.Update(ds.FlowProcessOnEDocumentTemplate);
        }
        
        public eDocument.Server.Model.eDocumentDataSet GetByFlowProcessIDAndEdocumentTemplateID(System.Guid flowProcessID, System.Guid eDocumentTemplateID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter.SelectCommand.Parameters["@flowProcessID"].Value = ((object)(flowProcessID));
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((object)(eDocumentTemplateID));
            this.getByFlowProcessIDAndEdocumentTemplateIDAdapter.Fill(ds);
            return ds;
        }
        
        public eDocument.Server.Model.eDocumentDataSet GetByFlowProcessID(System.Guid flowProcessID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getFlowProcessesOnEDocumentTemplateByFlowProcessID.SelectCommand.Parameters["@FlowProcessID"].Value = ((object)(flowProcessID));
            this.getFlowProcessesOnEDocumentTemplateByFlowProcessID.Fill(ds);
            return ds;
        }

        public eDocument.Server.Model.eDocumentDataSet GetViewByFlowProcessID(System.Guid flowProcessID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getVIEWtemplatesByFlowProcessId.SelectCommand.Parameters["@FlowProcessID"].Value = ((object)(flowProcessID));
            this.getVIEWtemplatesByFlowProcessId.Fill(ds);
            return ds;
        }
    }
}
