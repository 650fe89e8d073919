namespace eDocument.Server.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using eDocument.Server.Model;

    /// <summary>
    /// Represents the SynchronizedTemplate component.
    /// </summary>
    public class SynchronizedTemplate: System.ComponentModel.Component
    {
        #region Private Global Variables

        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        System.Data.SqlClient.SqlConnection sqlConnection1;
        System.Data.SqlClient.SqlDataAdapter getBySubscribedByConsumerID;

        #endregion

        #region Class Constructor & Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SynchronizedTemplate"/> class.
        /// </summary>
        public SynchronizedTemplate()
        {
            InitializeComponent();
            sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SynchronizedTemplate));
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.getBySubscribedByConsumerID = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resourceManager.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devhost.example;Initial Catalog=eDocument.Server;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // getBySubscribedByConsumerID
            // 
            this.getBySubscribedByConsumerID.SelectCommand = this.sqlSelectCommand1;
            this.getBySubscribedByConsumerID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SynchronizedTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("TemplateID", "TemplateID"),
                        new System.Data.Common.DataColumnMapping("TemplateCreatedOn", "TemplateCreatedOn"),
                        new System.Data.Common.DataColumnMapping("VersionID", "VersionID"),
                        new System.Data.Common.DataColumnMapping("TemplateComment", "TemplateComment"),
                        new System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new System.Data.Common.DataColumnMapping("TemplateShortName", "TemplateShortName"),
                        new System.Data.Common.DataColumnMapping("TemplatePdfID", "TemplatePdfID"),
                        new System.Data.Common.DataColumnMapping("TemplatePdfName", "TemplatePdfName"),
                        new System.Data.Common.DataColumnMapping("CategoryID", "CategoryID"),
                        new System.Data.Common.DataColumnMapping("CategoryName", "CategoryName"),
                        new System.Data.Common.DataColumnMapping("VersionCreatedOn", "VersionCreatedOn"),
                        new System.Data.Common.DataColumnMapping("VersionComment", "VersionComment"),
                        new System.Data.Common.DataColumnMapping("VersionNumber", "VersionNumber"),
                        new System.Data.Common.DataColumnMapping("CategoryDescription", "CategoryDescription"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("SubscriptionPropertyBag", "SubscriptionPropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures")})});
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Gets the by subscribed by consumer ID.
        /// </summary>
        /// <param name="subscribedByConsumerID">The subscribed by consumer ID.</param>
        /// <returns></returns>
        public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
        {
            var dataSet = new eDocumentDataSet();


            dataSet.EnforceConstraints = false;
            this.getBySubscribedByConsumerID.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
            getBySubscribedByConsumerID.Fill(dataSet);


            return dataSet;
        }
        #endregion
    }
}
