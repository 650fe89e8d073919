namespace eDocument.Server.DAL
{
    using System;
    
    
    /// <summary>
    ///Represents the SubscribedCategories DB table.
    ///</summary>
    public class SubscribedCategories : System.ComponentModel.Component {
        
        private System.Data.SqlClient.SqlDataAdapter get;
        
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private System.Data.SqlClient.SqlConnection connection;
        
        private System.ComponentModel.Container components = null;
        
        public SubscribedCategories(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        public SubscribedCategories() {
            this.InitializeComponent();
            this.connection.ConnectionString = eDocument.Server.Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubscribedCategories));
            this.get = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            // 
            // get
            // 
            this.get.SelectCommand = this.sqlSelectCommand1;
            this.get.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "SubscribedCategories", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                                new System.Data.Common.DataColumnMapping("Code", "Code"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Caption", "Caption"),
                                new System.Data.Common.DataColumnMapping("Description", "Description"),
                                new System.Data.Common.DataColumnMapping("ImageUrl", "ImageUrl"),
                                new System.Data.Common.DataColumnMapping("NewCaption", "NewCaption"),
                                new System.Data.Common.DataColumnMapping("NewImageUrl", "NewImageUrl"),
                                new System.Data.Common.DataColumnMapping("NewComment", "NewComment")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByC" +
                                "onsumerID")});
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=dbhost.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
                "=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
        }
        
        /// <summary>
        /// Gets all the sibscribed categories associated with the subscriber
        /// </summary>
        /// <param name="subscribedByConsumerID">The subscribed by consumer id.</param>
        /// <returns>Dataset containing the categories.</returns>
        public eDocument.Server.Model.eDocumentDataSet GetBySubscribedByConsumerID(System.Guid subscribedByConsumerID) {
            eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
            ds.EnforceConstraints = false;
            this.get.SelectCommand.Parameters["@SubscribedByConsumerID"].Value = subscribedByConsumerID;
            this.get.Fill(ds);
            return ds;
        }
    }
}
