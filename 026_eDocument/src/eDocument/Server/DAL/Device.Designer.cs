namespace eDocument.Server.DAL
{
    using System;

    /// <summary>
    ///Represents the Device DB table.
    ///</summary>
    public class Device : System.ComponentModel.Component
    {

        private System.Data.SqlClient.SqlConnection connection;

        private System.Data.SqlClient.SqlDataAdapter deviceAdapter;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;

        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;

        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;

        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;

        private System.Data.SqlClient.SqlDataAdapter getByDeviceIdAdapter;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;

        private System.Data.SqlClient.SqlDataAdapter getByTemplateIdAdapter;

        private System.Data.SqlClient.SqlCommand sqlCommand1;

        private System.ComponentModel.Container components = null;

        public Device(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public Device()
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Device));
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.deviceAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getByDeviceIdAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.getByTemplateIdAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
    "=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // deviceAdapter
            // 
            this.deviceAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.deviceAdapter.InsertCommand = this.sqlInsertCommand1;
            this.deviceAdapter.SelectCommand = this.sqlSelectCommand1;
            this.deviceAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Device", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("Capabilities", "Capabilities")})});
            this.deviceAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Device] WHERE (([DeviceId] = @Original_DeviceId))";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DeviceId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "INSERT INTO [Device] ([DeviceId], [Name], [Description], [Capabilities]) VALUES (" +
    "@DeviceId, @Name, @Description, @Capabilities)";
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, "DeviceId"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.Text, 0, "Description"),
            new System.Data.SqlClient.SqlParameter("@Capabilities", System.Data.SqlDbType.Text, 0, "Capabilities")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     DeviceId, Name, Description, Capabilities\r\nFROM         Device\r\nORD" +
    "ER BY Name";
            this.sqlSelectCommand1.Connection = this.connection;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = @"UPDATE [Device] SET [DeviceId] = @DeviceId, [Name] = @Name, [Description] = @Description, [Capabilities] = @Capabilities WHERE (([DeviceId] = @Original_DeviceId))";
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, "DeviceId"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.Text, 0, "Description"),
            new System.Data.SqlClient.SqlParameter("@Capabilities", System.Data.SqlDbType.Text, 0, "Capabilities"),
            new System.Data.SqlClient.SqlParameter("@Original_DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "DeviceId", System.Data.DataRowVersion.Original, null)});
            // 
            // getByDeviceIdAdapter
            // 
            this.getByDeviceIdAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getByDeviceIdAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Device", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("Capabilities", "Capabilities")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT     DeviceId, Name, Description, Capabilities\r\nFROM         Device\r\nWHE" +
    "RE     (DeviceId = @deviceId)";
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@deviceId", System.Data.SqlDbType.UniqueIdentifier, 16, "DeviceId")});
            // 
            // getByTemplateIdAdapter
            // 
            this.getByTemplateIdAdapter.SelectCommand = this.sqlCommand1;
            this.getByTemplateIdAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Device", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("Capabilities", "Capabilities")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
        }

        /// <summary>
        /// Updates the Device in DB according to input dataset.
        /// </summary>
        /// <param name="ds">The input dataset.</param>
        public void Update(eDocument.Server.Model.eDocumentDataSet ds)
        {
            this.deviceAdapter.Update(ds);
        }

        /// <summary>
        /// Returns the DataRow (Device) in DB by the given deviceId and packs it to eDocumentDataSet.
        /// </summary>
        /// <param name="deviceId">The deviceId</param>
        /// <returns>DataRow representing the given Device</returns>
        public eDocument.Server.Model.eDocumentDataSet.DeviceRow GetByDeviceId(Guid deviceId)
        {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            eDocument.Server.Model.eDocumentDataSet.DeviceRow row = null;
            this.getByDeviceIdAdapter.SelectCommand.Parameters["@deviceId"].Value = deviceId;
            this.getByDeviceIdAdapter.Fill(ds);
            if (ds.Device.Count != 0)
                row = ds.Device[0];
            return row;
        }

        /// <summary>
        /// Gets all DeviceS from DB.
        /// </summary>
        /// <returns>Dataset containing all the DeviceS</returns>
        public eDocument.Server.Model.eDocumentDataSet GetAll()
        {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.deviceAdapter.Fill(ds);
            return ds;
        }

        /// <summary>
        /// Gets list of supported devices by the given template id.
        /// </summary>
        /// <param name="templateId">The templateid</param>
        /// <returns>Dataset containing the devices</returns>
        public eDocument.Server.Model.eDocumentDataSet.DeviceDataTable GetByTemplateId(Guid templateId)
        {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.getByTemplateIdAdapter.SelectCommand.Parameters["@eDocumentTemplateId"].Value = templateId;
            this.getByTemplateIdAdapter.Fill(ds);
            return ds.Device;
        }
    }
}
