namespace eDocument.Server.DAL {
    
    /// <summary>
    ///Represents a strong designer-typed DataAdapter.
    ///</summary>
    public class SearchInstance : System.ComponentModel.Component {

        private System.Data.SqlClient.SqlConnection sqlConnection1;

        private System.Data.SqlClient.SqlCommand searchInstanceCommand;

        private System.ComponentModel.Container components = null;
        
        public SearchInstance(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public SearchInstance() {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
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

			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.searchInstanceCommand = new System.Data.SqlClient.SqlCommand();
            this.searchInstanceCommand.Connection = this.sqlConnection1;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public eDocument.Server.Model.SearchInstanceResult Search(eDocument.Server.Model.SearchInstanceRequest request) {
            try {
                eDocument.Server.Model.SearchInstanceResult result = new eDocument.Server.Model.SearchInstanceResult();
                {
                    this.sqlConnection1.Open();
                    this.searchInstanceCommand.CommandText = request.GetSqlStatement();
                    this.searchInstanceCommand.Connection = this.sqlConnection1;
                    System.Data.SqlClient.SqlDataReader reader = this.searchInstanceCommand.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    while (reader.Read()) {
                        eDocument.Server.Model.eDocumentInstance instance = new eDocument.Server.Model.eDocumentInstance();
                        instance.eDocumentInstanceID = reader.GetGuid(0);
                        instance.IsSubmitted = reader.GetBoolean(1);
                        instance.IsSaved = reader.GetBoolean(2);
                        if (!reader.IsDBNull(3)) {
                            instance.SubmittedOn = reader.GetDateTime(3);
                        }
                        if (!reader.IsDBNull(4)) {
                            instance.SavedOn = reader.GetDateTime(4);
                        }
                        if (!reader.IsDBNull(5)) {
                            instance.CreatedOn = reader.GetDateTime(5);
                        }
                        instance.SubmittedByConsumerID = reader.GetGuid(6);
                        if (!reader.IsDBNull(8)) {
                            instance.ReferenceNumber = reader.GetString(8);
                        }
                        result.Instances.Add(instance);
                    }
                    reader.Close();
                    return result;
                }
            }
            finally {
                try {
                    this.sqlConnection1.Close();
                }
                catch {
                }
            }
        }
    }
}
