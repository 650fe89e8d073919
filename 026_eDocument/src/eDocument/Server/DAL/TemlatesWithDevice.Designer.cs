namespace eDocument.Server.DAL
{
    /// <summary>
    ///Represents the TemlatesWithDevice DB table.
    ///</summary>
    public class TemlatesWithDevice : System.ComponentModel.Component
    {

        private System.Data.SqlClient.SqlConnection connection;

        private System.Data.SqlClient.SqlDataAdapter getAll;

        private System.Data.SqlClient.SqlCommand sqlCommand1;

        private System.ComponentModel.Container components = null;

        public TemlatesWithDevice(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public TemlatesWithDevice()
        {
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getAll = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
    "=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // getAll
            // 
            this.getAll.SelectCommand = this.sqlCommand1;
            this.getAll.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "TemplatesWithDevice", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("DeviceName", "DeviceName"),
                        new System.Data.Common.DataColumnMapping("ParentFormID", "ParentFormID"),
                        new System.Data.Common.DataColumnMapping("ParentShortName", "ParentShortName"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateID", "ParentTemplateID"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "SELECT     TemplatesWithDevice.*" + "\r\nFROM         TemplatesWithDevice";
            this.sqlCommand1.Connection = this.connection;
        }
        /// <summary>
        ///Gets all the 'TemplatesWithDevice' from DB
        /// </summary>
        /// <returns>Dataset containing all the 'TemplatesWithDevice'</returns>
        public eDocument.Server.Model.eDocumentDataSet GetAll()
        {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getAll.Fill(ds);
            return ds;
        }
    }
}
