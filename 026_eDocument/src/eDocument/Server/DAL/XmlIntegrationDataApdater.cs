/*
 * Reads and writes the XmlIntegrationDataApdater table with three SqlDataAdapters that share one
 * SqlConnection. xmlIntegrationApdater holds the insert, update and delete commands and is used
 * only by Update. The other two adapters only select, one filtered by SubscriptionID and one by
 * the row's own ID. Each getter builds a new eDocumentDataSet with constraints turned off and sets
 * the query parameter before calling Fill.
 */
namespace eDocument.Server.DAL
{
    using System;
    using System.ComponentModel;
    using System.Data.SqlClient;
    using System.ComponentModel.Design;
    using System.Data;
    using eDocument.Server.Common;
    using eDocument.Server.Model;

    public class XmlIntegrationDataApdater : Component
    {
        #region Private Members
        private SqlDataAdapter xmlIntegrationApdater;
        private Container components = null;
        private SqlConnection sqlConnection1;
        /// <summary>
        /// InitializeComponent sets MissingMappingAction and MissingSchemaAction to Error on this
        /// adapter. Because its query selects every column, a table column missing from the
        /// mappings or from eDocumentDataSet makes Fill throw.
        /// </summary>
        private SqlDataAdapter getXmlIntegrationAdapterbySubscriptionID;
        private SqlCommand sqlSelectCommand1;
        private SqlCommand sqlInsertCommand1;
        private SqlCommand sqlUpdateCommand1;
        private SqlCommand sqlDeleteCommand1;
        private SqlCommand sqlSelectCommand2;
        private SqlDataAdapter getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID;
        private SqlCommand sqlSelectCommand3;
        #endregion Private Members

        #region Constructors & Initializing
        /// <summary>
        /// InitializeComponent creates sqlConnection1, so it must run before the connection string
        /// is set.
        /// </summary>
        public XmlIntegrationDataApdater(IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
            sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public XmlIntegrationDataApdater()
        {
            InitializeComponent();
            sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlIntegrationDataApdater));
            this.xmlIntegrationApdater = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getXmlIntegrationAdapterbySubscriptionID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // xmlIntegrationApdater
            // 
            this.xmlIntegrationApdater.DeleteCommand = this.sqlDeleteCommand1;
            this.xmlIntegrationApdater.InsertCommand = this.sqlInsertCommand1;
            this.xmlIntegrationApdater.SelectCommand = this.sqlSelectCommand1;
            this.xmlIntegrationApdater.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "XmlIntegrationDataApdater", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlIntegrationDataApdaterID", "XmlIntegrationDataApdaterID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathItem", "XPathItem"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathKeyFieldValue", "XPathKeyFieldValue"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathKeyFieldCaption", "XPathKeyFieldCaption"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CacheDurationMinutes", "CacheDurationMinutes"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlSource", "XmlSource"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlNamespaces", "XmlNamespaces"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathParent", "XPathParent"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("ParentFieldRelationName", "ParentFieldRelationName")})});
            this.xmlIntegrationApdater.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [XmlIntegrationDataApdater] WHERE (([XmlIntegrationDataApdaterID] = @" +
                "Original_XmlIntegrationDataApdaterID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_XmlIntegrationDataApdaterID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "XmlIntegrationDataApdaterID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devhost2.example\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security" +
                "=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlIntegrationDataApdaterID", System.Data.SqlDbType.UniqueIdentifier, 0, "XmlIntegrationDataApdaterID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 0, "EndDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathItem", System.Data.SqlDbType.VarChar, 0, "XPathItem"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathKeyFieldValue", System.Data.SqlDbType.VarChar, 0, "XPathKeyFieldValue"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathKeyFieldCaption", System.Data.SqlDbType.VarChar, 0, "XPathKeyFieldCaption"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@FieldRelationName", System.Data.SqlDbType.VarChar, 0, "FieldRelationName"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CacheDurationMinutes", System.Data.SqlDbType.Int, 0, "CacheDurationMinutes"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlSource", System.Data.SqlDbType.VarChar, 0, "XmlSource"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlNamespaces", System.Data.SqlDbType.VarChar, 0, "XmlNamespaces"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathParent", System.Data.SqlDbType.VarChar, 0, "XPathParent"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ParentFieldRelationName", System.Data.SqlDbType.VarChar, 0, "ParentFieldRelationName")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "SELECT     XmlIntegrationDataApdater.*\r\n" +
                "FROM         XmlIntegrationDataApdater";
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlIntegrationDataApdaterID", System.Data.SqlDbType.UniqueIdentifier, 0, "XmlIntegrationDataApdaterID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "CreatedByConsumerID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 0, "StartDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@EndDate", System.Data.SqlDbType.DateTime, 0, "EndDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathItem", System.Data.SqlDbType.VarChar, 0, "XPathItem"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathKeyFieldValue", System.Data.SqlDbType.VarChar, 0, "XPathKeyFieldValue"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathKeyFieldCaption", System.Data.SqlDbType.VarChar, 0, "XPathKeyFieldCaption"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@FieldRelationName", System.Data.SqlDbType.VarChar, 0, "FieldRelationName"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CacheDurationMinutes", System.Data.SqlDbType.Int, 0, "CacheDurationMinutes"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlSource", System.Data.SqlDbType.VarChar, 0, "XmlSource"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XmlNamespaces", System.Data.SqlDbType.VarChar, 0, "XmlNamespaces"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@XPathParent", System.Data.SqlDbType.VarChar, 0, "XPathParent"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ParentFieldRelationName", System.Data.SqlDbType.VarChar, 0, "ParentFieldRelationName"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_XmlIntegrationDataApdaterID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, 0, 0, "XmlIntegrationDataApdaterID", System.Data.DataRowVersion.Original, null)});
            // 
            // getXmlIntegrationAdapterbySubscriptionID
            // 
            this.getXmlIntegrationAdapterbySubscriptionID.MissingMappingAction = System.Data.MissingMappingAction.Error;
            this.getXmlIntegrationAdapterbySubscriptionID.MissingSchemaAction = System.Data.MissingSchemaAction.Error;
            this.getXmlIntegrationAdapterbySubscriptionID.SelectCommand = this.sqlSelectCommand2;
            this.getXmlIntegrationAdapterbySubscriptionID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "XmlIntegrationDataApdater", new System.Data.Common.DataColumnMapping[] {
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlIntegrationDataApdaterID", "XmlIntegrationDataApdaterID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("Name", "Name"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathItem", "XPathItem"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathKeyFieldValue", "XPathKeyFieldValue"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathKeyFieldCaption", "XPathKeyFieldCaption"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("CacheDurationMinutes", "CacheDurationMinutes"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlSource", "XmlSource"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XmlNamespaces", "XmlNamespaces"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("XPathParent", "XPathParent"),
                                                                                                                                             new System.Data.Common.DataColumnMapping("ParentFieldRelationName", "ParentFieldRelationName")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "SELECT     XmlIntegrationDataApdater.*\r\n" +
                "FROM         XmlIntegrationDataApdater\r\n" +
                "WHERE     (SubscriptionID = @subscriptionID)";
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@subscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID")});
            // 
            // getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID
            // 
            this.getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID.SelectCommand = this.sqlSelectCommand3;
            this.getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "XmlIntegrationDataApdater", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("XmlIntegrationDataApdaterID", "XmlIntegrationDataApdaterID"),
                                new System.Data.Common.DataColumnMapping("Name", "Name"),
                                new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                                new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                                new System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                                new System.Data.Common.DataColumnMapping("EndDate", "EndDate"),
                                new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                                new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                                new System.Data.Common.DataColumnMapping("XPathItem", "XPathItem"),
                                new System.Data.Common.DataColumnMapping("XPathKeyFieldValue", "XPathKeyFieldValue"),
                                new System.Data.Common.DataColumnMapping("XPathKeyFieldCaption", "XPathKeyFieldCaption"),
                                new System.Data.Common.DataColumnMapping("FieldRelationName", "FieldRelationName"),
                                new System.Data.Common.DataColumnMapping("CacheDurationMinutes", "CacheDurationMinutes"),
                                new System.Data.Common.DataColumnMapping("XmlSource", "XmlSource"),
                                new System.Data.Common.DataColumnMapping("XmlNamespaces", "XmlNamespaces"),
                                new System.Data.Common.DataColumnMapping("XPathParent", "XPathParent"),
                                new System.Data.Common.DataColumnMapping("ParentFieldRelationName", "ParentFieldRelationName")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "SELECT     XmlIntegrationDataApdater.*\r\n" +
                "FROM         XmlIntegrationDataApdater\r\n" +
                "WHERE     (XmlIntegrationDataApdaterID = @xmlIntegrationDataApdaterID)";
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@xmlIntegrationDataApdaterID", System.Data.SqlDbType.UniqueIdentifier, 16, "XmlIntegrationDataApdaterID")});}
        #endregion
        #endregion Constructors & Initializing

        #region Public Members
        /// <summary>
        /// Insert and update send every mapped column. Update and delete match on the Original
        /// version of XmlIntegrationDataApdaterID.
        /// </summary>
        public void Update(eDocumentDataSet ds)
        {
            this.xmlIntegrationApdater.Update(ds);
        }

        /// <summary>
        /// Gets all records based on the subscription id
        /// </summary>
        /// <returns>eDocumentDataSet containing the rows</returns>
        public eDocumentDataSet GetBySubscriptionID(System.Guid subscriptionID)
        {

            eDocumentDataSet ds = new eDocumentDataSet();

            // Constraints are off so that rows load even where the dataset's keys or relations to
            // other tables are not met by this partial load.
            ds.EnforceConstraints = false;

            // The value is written into the adapter's own command, so each call overwrites the
            // previous subscription ID before Fill.
            this.getXmlIntegrationAdapterbySubscriptionID.SelectCommand.Parameters["@subscriptionID"].Value = subscriptionID;

            // An unknown subscription ID leaves the XmlIntegrationDataApdater table empty.
            this.getXmlIntegrationAdapterbySubscriptionID.Fill(ds);

            return ds;
        }

        /// <summary>
        /// Gets the XmlIntegrationDataApdater row based on xmlIntegrationDataAdapterID
        /// </summary>
        public eDocumentDataSet.XmlIntegrationDataApdaterRow GetByXmlIntegrationDataAdapterID(System.Guid xmlIntegrationDataAdapterID)
        {

            eDocumentDataSet ds = new eDocumentDataSet();

            ds.EnforceConstraints = false;

            eDocumentDataSet.XmlIntegrationDataApdaterRow xmlIntegrationRelationRow = null;

            this.getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID.SelectCommand.Parameters["@xmlIntegrationDataApdaterID"].Value = xmlIntegrationDataAdapterID;

            this.getXmlIntegrationDataApdaterIDByXmlIntegrationDataApdaterID.Fill(ds);

            // When no row matches, the method returns null; when several rows come back, only the
            // first is used.
            if (ds.XmlIntegrationDataApdater != null && ds.XmlIntegrationDataApdater.Count != 0)
            {
                // The returned row stays in the local dataset, which can still be reached through
                // the row's Table property.
                xmlIntegrationRelationRow = ds.XmlIntegrationDataApdater[0];
            }

            return xmlIntegrationRelationRow;
        }
        #endregion Public Members
    }
}
