namespace eDocument.Server.DAL {
    
    /// <summary>
    ///Represents a strong designer-typed DataAdapter.
    ///</summary>
    public class ResponseItemTypeOnActionListItem : System.ComponentModel.Component {

        private System.Data.SqlClient.SqlDataAdapter getResponseItemTypeOnActionListItemAdapter;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private System.Data.SqlClient.SqlConnection connection;
        
        private System.ComponentModel.Container components = null;
        
        public ResponseItemTypeOnActionListItem(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public ResponseItemTypeOnActionListItem() {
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

            this.connection = new System.Data.SqlClient.SqlConnection();

			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();

			this.sqlSelectCommand1.CommandText = "SELECT ResponseItemTypeOnActionID, ActionID, ResponseItemTypeID, ResponseItemTypeN" +
				"ame, Importable FROM ResponseItemTypeOnActionListItem WHERE (ActionID = @actionID" +
				")";
			this.sqlSelectCommand1.Connection = this.connection;
			this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@actionID", System.Data.SqlDbType.UniqueIdentifier, 16, "ActionID") });
            this.connection.ConnectionString = "Data Source=devdb1.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;

			this.getResponseItemTypeOnActionListItemAdapter = new System.Data.SqlClient.SqlDataAdapter();

			this.getResponseItemTypeOnActionListItemAdapter.SelectCommand = this.sqlSelectCommand1;
			this.getResponseItemTypeOnActionListItemAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "ResponseItemTypeOnActionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ResponseItemTypeOnActionID", "ResponseItemTypeOnActionID"),
                        new System.Data.Common.DataColumnMapping("ActionID", "ActionID"),
                        new System.Data.Common.DataColumnMapping("ResponseItemTypeID", "ResponseItemTypeID"),
                        new System.Data.Common.DataColumnMapping("ResponseItemTypeName", "ResponseItemTypeName"),
                        new System.Data.Common.DataColumnMapping("Importable", "Importable")})});
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public eDocument.Server.Model.eDocumentDataSet GetByActionID(System.Guid actionID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getResponseItemTypeOnActionListItemAdapter.SelectCommand.Parameters["@actionID"].Value = ((System.Guid)(actionID));
            this.getResponseItemTypeOnActionListItemAdapter.Fill(ds);
            return ds;
        }
    }
}
