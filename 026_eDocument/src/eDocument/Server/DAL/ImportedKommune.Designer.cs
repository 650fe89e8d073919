namespace eDocument.Server.DAL {
    using System.Data;
    using System.Data.SqlClient;
    

    public class ImportedKommune : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter importedKommuneAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private global::System.Data.SqlClient.SqlConnection connection;
        private global::System.Data.SqlClient.SqlDataAdapter getImportedKommuneByKommuneIDAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private global::System.Data.SqlClient.SqlDataAdapter getImportedKommuneByConsumerIDAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private global::System.ComponentModel.Container components = null;

        public ImportedKommune(global::System.ComponentModel.IContainer container) {
			container.Add(this);
			this.InitializeComponent();

			//----- Assign application configured connection string
			connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public ImportedKommune() {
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
            this.importedKommuneAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getImportedKommuneByKommuneIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getImportedKommuneByConsumerIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // importedKommuneAdapter
            // 
            this.importedKommuneAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.importedKommuneAdapter.InsertCommand = this.sqlInsertCommand1;
            this.importedKommuneAdapter.SelectCommand = this.sqlSelectCommand1;
            this.importedKommuneAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedKommune", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedKommuneID", "ImportedKommuneID"),
                                new global::System.Data.Common.DataColumnMapping("KommuneID", "KommuneID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            this.importedKommuneAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[ImportedKommune_Delete]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedKommuneID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedKommuneID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedOn", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedOn", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_KommuneID", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "KommuneID", global::System.Data.DataRowVersion.Original, null));
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[ImportedKommune_Insert]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedKommuneID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ImportedKommuneID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@KommuneID", global::System.Data.SqlDbType.VarChar, 200, "KommuneID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedOn", global::System.Data.SqlDbType.DateTime, 8, "ImportedOn"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[ImportedKommune_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[ImportedKommune_Update]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedKommuneID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ImportedKommuneID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@KommuneID", global::System.Data.SqlDbType.VarChar, 200, "KommuneID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImportedOn", global::System.Data.SqlDbType.DateTime, 8, "ImportedOn"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedKommuneID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedKommuneID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImportedOn", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImportedOn", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_KommuneID", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "KommuneID", global::System.Data.DataRowVersion.Original, null));
            // 
            // getImportedKommuneByKommuneIDAdapter
            // 
            this.getImportedKommuneByKommuneIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getImportedKommuneByKommuneIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedKommune", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedKommuneID", "ImportedKommuneID"),
                                new global::System.Data.Common.DataColumnMapping("KommuneID", "KommuneID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[ImportedKommune_GetByKommuneID]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@kommuneID", global::System.Data.SqlDbType.VarChar, 200, "KommuneID"));
            // 
            // getImportedKommuneByConsumerIDAdapter
            // 
            this.getImportedKommuneByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getImportedKommuneByConsumerIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ImportedKommune", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ImportedKommuneID", "ImportedKommuneID"),
                                new global::System.Data.Common.DataColumnMapping("KommuneID", "KommuneID"),
                                new global::System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ImportedOn", "ImportedOn")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[ImportedKommune_GetByConsumerID]";
            this.sqlSelectCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@consumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID"));
        }
        
		/// <summary>
		/// Update a dataset
		/// </summary>
		public void Update(Model.eDocumentDataSet ds) {
			importedKommuneAdapter.Update(ds);
		}// end of Update

		/// <summary>
		/// Get method for all records
		/// </summary>
		public Model.eDocumentDataSet GetAll() {
			Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.importedKommuneAdapter.Fill(ds);
			return ds;
		}// end of GetAll method

		/// <summary>
		/// Get method: ImportedKommune_GetByKommuneID
		/// </summary>
		public Model.eDocumentDataSet.ImportedKommuneRow  GetByKommuneID ( string kommuneID ) {
			Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			
            Model.eDocumentDataSet.ImportedKommuneRow rtn = null;

            this.getImportedKommuneByKommuneIDAdapter.SelectCommand.Parameters["@kommuneID"].Value = kommuneID;
			this.getImportedKommuneByKommuneIDAdapter.Fill(ds);
			if ( ds.ImportedKommune.Count != 0){
                    rtn = ds.ImportedKommune[0];
            }
            return rtn;
        }

        /// <summary>
        /// Get method: ImportedKommune_GetByConsumerID
        /// </summary>
        public Model.eDocumentDataSet.ImportedKommuneRow GetByConsumerID(global::System.Guid consumerID) {
            Model.eDocumentDataSet ds = new Model.eDocumentDataSet();
            ds.EnforceConstraints = false;

            Model.eDocumentDataSet.ImportedKommuneRow rtn = null;

            this.getImportedKommuneByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            this.getImportedKommuneByConsumerIDAdapter.Fill(ds);
            if (ds.ImportedKommune.Count != 0) {
                rtn = ds.ImportedKommune[0];
            }
            return rtn;
        }
    }
}
