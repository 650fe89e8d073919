using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.DAL {
    
    
    public class CodeFieldColumn : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter codeFieldColumnAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getCodeFieldColumnByCodeAndCodeFieldIDAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getByCodeFieldColumnIdAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlCommand1;

        private global::System.ComponentModel.Container components = null;

        public CodeFieldColumn(global::System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public CodeFieldColumn() {
            this.InitializeComponent();
            this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.codeFieldColumnAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getCodeFieldColumnByCodeAndCodeFieldIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getByCodeFieldColumnIdAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // codeFieldColumnAdapter
            // 
            this.codeFieldColumnAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.codeFieldColumnAdapter.InsertCommand = this.sqlInsertCommand1;
            this.codeFieldColumnAdapter.SelectCommand = this.sqlSelectCommand1;
            this.codeFieldColumnAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "CodeFieldColumn", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("CodeFieldColumnID", "CodeFieldColumnID"),
                                new global::System.Data.Common.DataColumnMapping("Code", "Code"),
                                new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID")})});
            this.codeFieldColumnAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[CodeFieldColumn_Delete]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldColumnID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldColumnID", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_Code", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "Code", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldID", global::System.Data.DataRowVersion.Original, null)});
            this.connection.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=Tr" +
                "ue";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[CodeFieldColumn_Insert]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldColumnID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldColumnID"),
                        new global::System.Data.SqlClient.SqlParameter("@Code", global::System.Data.SqlDbType.VarChar, 200, "Code"),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[CodeFieldColumn_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[CodeFieldColumn_Update]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldColumnID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldColumnID"),
                        new global::System.Data.SqlClient.SqlParameter("@Code", global::System.Data.SqlDbType.VarChar, 200, "Code"),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldColumnID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldColumnID", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_Code", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "Code", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldID", global::System.Data.DataRowVersion.Original, null)});
            // 
            // getCodeFieldColumnByCodeAndCodeFieldIDAdapter
            // 
            this.getCodeFieldColumnByCodeAndCodeFieldIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getCodeFieldColumnByCodeAndCodeFieldIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "CodeFieldColumn", new global::System.Data.Common.DataColumnMapping[] {
                    new global::System.Data.Common.DataColumnMapping("CodeFieldColumnID", "CodeFieldColumnID"),
                    new global::System.Data.Common.DataColumnMapping("Code", "Code"),
                    new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[CodeFieldColumn_GetByCodeAndCodeFieldID]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@code", global::System.Data.SqlDbType.VarChar, 200, "Code"),
                        new global::System.Data.SqlClient.SqlParameter("@codeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID")});

            // getByCodeFieldColumnIdAdapter
            // 
            this.getByCodeFieldColumnIdAdapter.SelectCommand = this.sqlCommand1;
            this.getByCodeFieldColumnIdAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "CodeFieldColumn", new global::System.Data.Common.DataColumnMapping[] {
                    new global::System.Data.Common.DataColumnMapping("CodeFieldColumnID", "CodeFieldColumnID"),
                    new global::System.Data.Common.DataColumnMapping("Code", "Code"),
                    new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "SELECT        CodeFieldColumnID, Code, CodeFieldID\r\nFROM            CodeFieldCo" +
    "lumn\r\nWHERE        (CodeFieldColumnID = @id)";
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldColumnID")});
        }
        
        public void Update(global::eDocument.Server.Model.eDocumentDataSet ds) {
            this.codeFieldColumnAdapter.Update(ds);
        }

        
        public eDocumentDataSet.CodeFieldColumnRow GetByCodeAndCodeFieldID(string code, System.Guid codeFieldID) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.CodeFieldColumnRow row = null;

            getCodeFieldColumnByCodeAndCodeFieldIDAdapter.SelectCommand.Parameters["@code"].Value = code;
            getCodeFieldColumnByCodeAndCodeFieldIDAdapter.SelectCommand.Parameters["@codeFieldID"].Value = codeFieldID;

            getCodeFieldColumnByCodeAndCodeFieldIDAdapter.Fill(ds);
            if (ds.CodeFieldColumn != null && ds.CodeFieldColumn.Count != 0) {
                row = ds.CodeFieldColumn[0];
            }
            return row;
        }

        public eDocumentDataSet.CodeFieldColumnRow GetByID(System.Guid codeFieldColumnID) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.CodeFieldColumnRow row = null;

            getByCodeFieldColumnIdAdapter.SelectCommand.Parameters["@id"].Value = codeFieldColumnID;

            getByCodeFieldColumnIdAdapter.Fill(ds);
            if (ds.CodeFieldColumn != null && ds.CodeFieldColumn.Count != 0) {
                row = ds.CodeFieldColumn[0];
            }
            return row;
        }
    }
}
