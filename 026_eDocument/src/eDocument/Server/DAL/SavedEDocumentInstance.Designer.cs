namespace eDocument.Server.DAL {
    
    /// <summary>
    ///Represents a strong designer-typed DataAdapter.
    ///</summary>
    public class SavedEDocumentInstance : System.ComponentModel.Component {

        private System.Data.SqlClient.SqlDataAdapter getSavedEDocumentInstanceBySubmitUserIDAdapter;

        private System.Data.SqlClient.SqlConnection connection;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private System.Data.SqlClient.SqlDataAdapter getByInstanceId;

        private System.Data.SqlClient.SqlCommand sqlCommand1;

        private System.ComponentModel.Container components = null;
        
        public SavedEDocumentInstance(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public SavedEDocumentInstance() {
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((components != null)) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SavedEDocumentInstance));

			this.getSavedEDocumentInstanceBySubmitUserIDAdapter = new System.Data.SqlClient.SqlDataAdapter();

			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.connection = new System.Data.SqlClient.SqlConnection();

			this.getByInstanceId = new System.Data.SqlClient.SqlDataAdapter();

			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			this.getSavedEDocumentInstanceBySubmitUserIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getSavedEDocumentInstanceBySubmitUserIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SavedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@submitUserID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmitUserID")});
            this.connection.ConnectionString = "Data Source=devdb1.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            this.getByInstanceId.SelectCommand = this.sqlCommand1;
            this.getByInstanceId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SavedEDocumentInstance", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("SavedOn", "SavedOn"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("ExternalReferenceID", "ExternalReferenceID"),
                        new System.Data.Common.DataColumnMapping("QueryString", "QueryString"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerUsername", "SubmittedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("InstanceNamePostfix", "InstanceNamePostfix"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName")})});
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentInstanceID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentInstanceID")});
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public eDocument.Server.Model.eDocumentDataSet.SavedEDocumentInstanceRow GetByInstanceId(System.Guid eDocumentInstanceID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getByInstanceId.SelectCommand.Parameters["@eDocumentInstanceID"].Value = ((System.Guid)(eDocumentInstanceID));
            this.getByInstanceId.Fill(ds);
            if (ds.SavedEDocumentInstance.Count != 0)
                return ds.SavedEDocumentInstance[0];
            else
                return null;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public eDocument.Server.Model.eDocumentDataSet GetBySubmitUserID(System.Guid submitUserID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getSavedEDocumentInstanceBySubmitUserIDAdapter.SelectCommand.Parameters["@submitUserID"].Value = ((System.Guid)(submitUserID));
            this.getSavedEDocumentInstanceBySubmitUserIDAdapter.Fill(ds);
            return ds;
        }
    }
}
