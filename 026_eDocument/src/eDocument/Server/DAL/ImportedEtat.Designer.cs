namespace eDocument.Server.DAL {
    using System.Data;
    using System.Data.SqlClient;
    
    
    public class ImportedEtat : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter importedEtatAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private global::System.Data.SqlClient.SqlConnection connection;
        private global::System.Data.SqlClient.SqlDataAdapter getImportedEtatByEtatIDAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private global::System.Data.SqlClient.SqlDataAdapter getImportedEtatByConsumerIDAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private global::System.ComponentModel.Container components = null;
        
        public ImportedEtat(global::System.ComponentModel.IContainer container) {
			container.Add(this);
			this.InitializeComponent();

			//----- Assign application configured connection string
			connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public ImportedEtat() {
			this.InitializeComponent();

			//----- Assign application configured connection string
			connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
            this.importedEtatAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getImportedEtatByEtatIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getImportedEtatByConsumerIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // importedEtatAdapter
            // 
            this.importedEtatAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.importedEtatAdapter.InsertCommand = this.sqlInsertCommand1;
            this.importedEtatAdapter.SelectCommand = this.sqlSelectCommand1;
            this.importedEtatAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedEtat", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedEtatID", "ImportedEtatID"),
                                new global::System.Data.Common.DataColumnMapping("EtatID", "EtatID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            this.importedEtatAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[ImportedEtat_Delete]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedEtatID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedEtatID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_EtatID", global::System.Data.SqlDbType.BigInt, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "EtatID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedOn", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedOn", global::System.Data.DataRowVersion.Original, null));
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[ImportedEtat_Insert]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedEtatID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ImportedEtatID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EtatID", global::System.Data.SqlDbType.BigInt, 8, "EtatID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedOn", global::System.Data.SqlDbType.DateTime, 8, "ImportedOn"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[ImportedEtat_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[ImportedEtat_Update]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedEtatID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ImportedEtatID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@EtatID", global::System.Data.SqlDbType.BigInt, 8, "EtatID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedOn", global::System.Data.SqlDbType.DateTime, 8, "ImportedOn"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedEtatID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedEtatID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_EtatID", global::System.Data.SqlDbType.BigInt, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "EtatID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedOn", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedOn", global::System.Data.DataRowVersion.Original, null));
            // 
            // getImportedEtatByEtatIDAdapter
            // 
            this.getImportedEtatByEtatIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getImportedEtatByEtatIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedEtat", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedEtatID", "ImportedEtatID"),
                                new global::System.Data.Common.DataColumnMapping("EtatID", "EtatID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[ImportedEtat_GetByEtatID]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@etatID", global::System.Data.SqlDbType.BigInt, 8, "EtatID"));
            // 
            // getImportedEtatByConsumerIDAdapter
            // 
            this.getImportedEtatByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getImportedEtatByConsumerIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedEtat", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedEtatID", "ImportedEtatID"),
                                new global::System.Data.Common.DataColumnMapping("EtatID", "EtatID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[ImportedEtat_GetByConsumerID]";
            this.sqlSelectCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@consumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
        }
        
		/// <summary>
		/// Update a dataset
		/// </summary>
		public void Update(Model.eDocumentDataSet ds) {
			importedEtatAdapter.Update(ds);
		}// end of Update

		/// <summary>
		/// Get method for all records
		/// </summary>
		public Model.eDocumentDataSet GetAll() {
			Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.importedEtatAdapter.Fill(ds);
			return ds;
		}// end of GetAll method

		/// <summary>
		/// Get method: ImportedEtat_GetByEtatID
		/// </summary>
		public Model.eDocumentDataSet.ImportedEtatRow  GetByEtatID ( long etatID ) {
			Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			
            Model.eDocumentDataSet.ImportedEtatRow rtn = null;

            this.getImportedEtatByEtatIDAdapter.SelectCommand.Parameters["@etatID"].Value = etatID;
			this.getImportedEtatByEtatIDAdapter.Fill(ds);
			if ( ds.ImportedEtat.Count != 0){
                    rtn = ds.ImportedEtat[0];
            }
            return rtn;
        }

        /// <summary>
        /// Get method: ImportedEtat_GetByConsumerID
        /// </summary>
        public Model.eDocumentDataSet.ImportedEtatRow GetByConsumerID(global::System.Guid consumerID) {
            Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
            ds.EnforceConstraints = false;

            Model.eDocumentDataSet.ImportedEtatRow rtn = null;

            this.getImportedEtatByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            this.getImportedEtatByConsumerIDAdapter.Fill(ds);
            if (ds.ImportedEtat.Count != 0) {
                rtn = ds.ImportedEtat[0];
            }
            return rtn;
		}
	}
}
