using eDocument.Server.Common;
using eDocument.Server.Model;

namespace eDocument.Server.DAL {
    
    
    public class CodeField : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter codeFieldAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getCodeFieldByCodeAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getCodeFieldByCodeFieldIdAdapter;
        private global::System.Data.SqlClient.SqlCommand sqlCommand1;

        private global::System.ComponentModel.Container components = null;

        public CodeField(global::System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public CodeField() {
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
            this.codeFieldAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getCodeFieldByCodeAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getCodeFieldByCodeFieldIdAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // codeFieldAdapter
            // 
            this.codeFieldAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.codeFieldAdapter.InsertCommand = this.sqlInsertCommand1;
            this.codeFieldAdapter.SelectCommand = this.sqlSelectCommand1;
            this.codeFieldAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "CodeField", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID"),
                                new global::System.Data.Common.DataColumnMapping("Code", "Code")})});
            this.codeFieldAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[CodeField_Delete]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldID", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_Code", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "Code", global::System.Data.DataRowVersion.Original, null)});
            this.connection.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=Tr" +
                "ue";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[CodeField_Insert]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID"),
                        new global::System.Data.SqlClient.SqlParameter("@Code", global::System.Data.SqlDbType.VarChar, 200, "Code")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[CodeField_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null)});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[CodeField_Update]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID"),
                        new global::System.Data.SqlClient.SqlParameter("@Code", global::System.Data.SqlDbType.VarChar, 200, "Code"),
                        new global::System.Data.SqlClient.SqlParameter("@Original_CodeFieldID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CodeFieldID", global::System.Data.DataRowVersion.Original, null),
                        new global::System.Data.SqlClient.SqlParameter("@Original_Code", global::System.Data.SqlDbType.VarChar, 200, global::System.Data.ParameterDirection.Input, false, 0, 0, "Code", global::System.Data.DataRowVersion.Original, null)});
            // 
            // getCodeFieldByCodeAdapter
            // 
            this.getCodeFieldByCodeAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getCodeFieldByCodeAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "CodeField", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID"),
                                new global::System.Data.Common.DataColumnMapping("Code", "Code")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[CodeField_GetByCode]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                        new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null),
                        new global::System.Data.SqlClient.SqlParameter("@code", global::System.Data.SqlDbType.VarChar, 200)});
            // 
            // getCodeFieldByCodeFieldIdAdapter
            // 
            this.getCodeFieldByCodeFieldIdAdapter.SelectCommand = this.sqlCommand1;
            this.getCodeFieldByCodeFieldIdAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
            new global::System.Data.Common.DataTableMapping("Table", "CodeField", new global::System.Data.Common.DataColumnMapping[] {
                    new global::System.Data.Common.DataColumnMapping("CodeFieldID", "CodeFieldID"),
                    new global::System.Data.Common.DataColumnMapping("Code", "Code")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "SELECT        CodeFieldID, Code\r\nFROM            CodeField\r\nWHERE        (CodeFieldID" +
    " = @id)";
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
            new global::System.Data.SqlClient.SqlParameter("@id", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CodeFieldID")});
        }
        
        public void Update(global::eDocument.Server.Model.eDocumentDataSet ds) {
            this.codeFieldAdapter.Update(ds);
        }

        public eDocumentDataSet.CodeFieldRow GetByCode(string code) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.CodeFieldRow row = null;

            getCodeFieldByCodeAdapter.SelectCommand.Parameters["@code"].Value = code;

            getCodeFieldByCodeAdapter.Fill(ds);
            if (ds.CodeField.Count != 0) {
                row = ds.CodeField[0];
            }
            return row;
        }

        public eDocumentDataSet.CodeFieldRow GetByCodeFieldId(System.Guid id) {
            eDocumentDataSet ds = new eDocumentDataSet();
            ds.EnforceConstraints = false;

            eDocumentDataSet.CodeFieldRow row = null;

            getCodeFieldByCodeFieldIdAdapter.SelectCommand.Parameters["@id"].Value = id;

            getCodeFieldByCodeFieldIdAdapter.Fill(ds);
            if (ds.CodeField.Count != 0) {
                row = ds.CodeField[0];
            }
            return row;
        }
    }
}
