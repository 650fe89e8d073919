/*
 * Reads and writes the SystemdefinedMailAddress table through one SqlDataAdapter whose select,
 * insert, update and delete commands share one SqlConnection. GetAll fills a new eDocumentDataSet
 * with the whole table, and Update writes a caller's changed rows back through the same adapter.
 * Each constructor replaces the connection string with the configured database setting after
 * InitializeComponent, which must run first because it creates the connection.
 */
namespace eDocument.Server.DAL
{
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.ComponentModel.Design;
    using System.Data;
    using eDocument.Server.Common;
    using eDocument.Server.Model;

    public class SystemdefinedMailAddress : Component
    {
        private Container components = null;

        private SqlCommand sqlSelectCommand1;
        private SqlCommand sqlInsertCommand1;
        private SqlCommand sqlUpdateCommand1;
        private SqlCommand sqlDeleteCommand1;
        private SqlDataAdapter systemdefinedMailAddressAdapter;
        private SqlConnection sqlConnection2;

        /// <summary>
        /// The component is registered with the container first, and then the commands are built.
        /// </summary>
        public SystemdefinedMailAddress(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            sqlConnection2.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public SystemdefinedMailAddress()
        {
            InitializeComponent();
            sqlConnection2.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemdefinedMailAddress));
            this.systemdefinedMailAddressAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection2 = new System.Data.SqlClient.SqlConnection();
            // 
            // systemdefinedMailAddressAdapter
            // 
            this.systemdefinedMailAddressAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.systemdefinedMailAddressAdapter.InsertCommand = this.sqlInsertCommand1;
            this.systemdefinedMailAddressAdapter.SelectCommand = this.sqlSelectCommand1;
            this.systemdefinedMailAddressAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "SystemdefinedMailAddress", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("SystemdefinedMailAdressID", "SystemdefinedMailAdressID"),
                                new System.Data.Common.DataColumnMapping("MailAddressID", "MailAddressID")})});
            this.systemdefinedMailAddressAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [SystemdefinedMailAddress] WHERE (([SystemdefinedMailAdressID] = @Ori" +
                "ginal_SystemdefinedMailAdressID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection2;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_SystemdefinedMailAdressID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SystemdefinedMailAdressID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [SystemdefinedMailAddress] ([SystemdefinedMailAdressID], [MailAddress" +
                "ID]) VALUES (@SystemdefinedMailAdressID, @MailAddressID)";
            this.sqlInsertCommand1.Connection = this.sqlConnection2;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@SystemdefinedMailAdressID", System.Data.SqlDbType.UniqueIdentifier, 0, "SystemdefinedMailAdressID"),
                        new System.Data.SqlClient.SqlParameter("@MailAddressID", System.Data.SqlDbType.UniqueIdentifier, 0, "MailAddressID")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     SystemdefinedMailAddress.*\r\nFROM         SystemdefinedMailAddress";
            this.sqlSelectCommand1.Connection = this.sqlConnection2;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection2;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@SystemdefinedMailAdressID", System.Data.SqlDbType.UniqueIdentifier, 0, "SystemdefinedMailAdressID"),
                        new System.Data.SqlClient.SqlParameter("@MailAddressID", System.Data.SqlDbType.UniqueIdentifier, 0, "MailAddressID"),
                        new System.Data.SqlClient.SqlParameter("@Original_SystemdefinedMailAdressID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "SystemdefinedMailAdressID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlConnection2
            // 
            this.sqlConnection2.ConnectionString = "Data Source=devhost1.example\\SQLEXPRESS;Initial Catalog=priroro8;Integrated Security=Tr" +
                "ue";
            this.sqlConnection2.FireInfoMessageEventOnUserErrors = false;
        }
        #endregion

        /// <summary>
        /// Fill opens and closes the connection itself. It maps the result set named Table onto the
        /// dataset's SystemdefinedMailAddress table and copies both ID columns.
        /// </summary>
        public eDocumentDataSet GetAll()
        {
            eDocumentDataSet ds = new eDocumentDataSet();

            //set to false (default is true) to allow Fill to load data without constraints
            ds.EnforceConstraints = false;
            this.systemdefinedMailAddressAdapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// The adapter picks the insert, update or delete command for each changed row by its
        /// RowState. Delete and update match on the Original version of SystemdefinedMailAdressID,
        /// so a row whose key was edited is still found by its old value.
        /// </summary>
        public void Update(eDocumentDataSet ds)
        {
            this.systemdefinedMailAddressAdapter.Update(ds);
        }
    }
}
