/*
 * Loads and saves the link rows between PKI methods and eDocument templates in the typed
 * eDocumentDataSet. Every select, insert, update and delete goes through a stored procedure on one
 * shared connection. A row is identified by an integer PkiMethodID together with a template Guid.
 * Update and delete send the Original values of both columns, so a row whose key was edited in
 * memory still matches its stored row. A single lookup fills a new dataset with the rows for one
 * template.
 */
namespace eDocument.Server.DAL {
    using System;
    
    
    public class PkiMethodOnEDocumentTemplate : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlDataAdapter pkiMethodOnEDocumentTemplateAdapter;
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This overload also adds the instance to the container. It relies on InitializeComponent
        /// alone for the configured connection string.
        /// </summary>
        public PkiMethodOnEDocumentTemplate(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent already sets the configured connection string; this constructor
        /// sets it again.
        /// </summary>
        public PkiMethodOnEDocumentTemplate() {
            this.InitializeComponent();
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if ((this.components != null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.pkiMethodOnEDocumentTemplateAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            // pkiMethodOnEDocumentTemplateAdapter
            this.pkiMethodOnEDocumentTemplateAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.pkiMethodOnEDocumentTemplateAdapter.InsertCommand = this.sqlInsertCommand1;
            this.pkiMethodOnEDocumentTemplateAdapter.SelectCommand = this.sqlSelectCommand1;
            this.pkiMethodOnEDocumentTemplateAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "PkiMethodOnEDocumentTemplate", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("PkiMethodID", "PkiMethodID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            this.pkiMethodOnEDocumentTemplateAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // sqlSelectCommand1
            this.sqlSelectCommand1.CommandText = "[PkiMethodOnEDocumentTemplate_Select]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            // sqlInsertCommand1
            this.sqlInsertCommand1.CommandText = "[PkiMethodOnEDocumentTemplate_Insert]";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PkiMethodID", global::System.Data.SqlDbType.Int, 4, "PkiMethodID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
            // sqlUpdateCommand1
            this.sqlUpdateCommand1.CommandText = "[PkiMethodOnEDocumentTemplate_Update]";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@PkiMethodID", global::System.Data.SqlDbType.Int, 4, "PkiMethodID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_PkiMethodID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "PkiMethodID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
            // sqlDeleteCommand1
            this.sqlDeleteCommand1.CommandText = "[PkiMethodOnEDocumentTemplate_Delete]";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_PkiMethodID", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "PkiMethodID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "eDocumentTemplateID", global::System.Data.DataRowVersion.Original, null));
            // connection
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            // getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter
            this.getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "PkiMethodOnEDocumentTemplate", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("PkiMethodID", "PkiMethodID"),
                                new global::System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            // sqlSelectCommand2
            this.sqlSelectCommand2.CommandText = "[PkiMethodOnEDocumentTemplate_GetByEDocumentTemplateID]";
            this.sqlSelectCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"));
        }
        
        /// <summary>
        /// The adapter picks the insert, update or delete procedure for each changed
        /// PkiMethodOnEDocumentTemplate row.
        /// </summary>
        public void Update(Model.eDocumentDataSet ds) {
            this.pkiMethodOnEDocumentTemplateAdapter.Update(ds);
        }
        
        public Model.eDocumentDataSet GetByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();

            // Constraints are off because only the link table is filled, and the templates and
            // methods it refers to are not loaded.
            dataSet.EnforceConstraints = false;

            this.getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((System.Guid)(eDocumentTemplateID));
            this.getPkiMethodOnEDocumentTemplateByEDocumentTemplateIDAdapter.Fill(dataSet);

            return dataSet;
        }
    }
}
