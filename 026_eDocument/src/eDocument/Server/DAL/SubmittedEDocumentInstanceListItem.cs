/*
 * Loads SubmittedEDocumentInstanceListItem rows into a new eDocumentDataSet in one of two ways: by
 * template through a stored procedure, or by consumer, template and submission date range through
 * a query held in the class's resources. Both adapters share one connection. The parameterless
 * constructor replaces the connection's design-time string with the configured one after
 * InitializeComponent creates it. Each method sets its parameters and then fills.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using eDocument.Server.Model;


namespace eDocument.Server.DAL {
    public class SubmittedEDocumentInstanceListItem : global::System.ComponentModel.Component {

        private System.Data.SqlClient.SqlConnection connection;
        private System.Data.SqlClient.SqlDataAdapter getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlDataAdapter getByConsumerTemplateFromDateToDateAdapter;
        private System.ComponentModel.Container components = null;

            /// <summary>
            /// Keeps the connection string set in InitializeComponent; only the parameterless
            /// constructor applies the configured one.
            /// </summary>
            public SubmittedEDocumentInstanceListItem(IContainer container)
            {
                              container.Add(this);
                              InitializeComponent();
            }
        
        public SubmittedEDocumentInstanceListItem()
        {
            this.InitializeComponent();
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
                protected override void Dispose( bool disposing )
                {
                                if( disposing && components != null)
                                               {
                                                                components.Dispose();
                                               }
                                base.Dispose( disposing );
                }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubmittedEDocumentInstanceListItem));
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByConsumerTemplateFromDateToDateAdapter = new System.Data.SqlClient.SqlDataAdapter();
            // 
            // connection
            // 
            this.connection.ConnectionString = "Data Source=devhost.example;Initial Catalog=eDocument.Server;Integrated Security=True";
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter
            // 
            this.getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstanceListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersion", "eDocumentTemplateVersion"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new System.Data.Common.DataColumnMapping("SubmitUserNamespace", "SubmitUserNamespace")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[SubmittedEDocumentInstanceListItem_GetByEDocumentTemplateID]";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubmittedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@TemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 8, "SubmittedOn"),
            new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 8, "SubmittedOn")});
            // 
            // getByConsumerTemplateFromDateToDateAdapter
            // 
            this.getByConsumerTemplateFromDateToDateAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getByConsumerTemplateFromDateToDateAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubmittedEDocumentInstanceListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersionID", "eDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateVersion", "eDocumentTemplateVersion"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerID", "SubmittedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubmittedByConsumerName", "SubmittedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("SubmitUserID", "SubmitUserID"),
                        new System.Data.Common.DataColumnMapping("SubmitUserUsername", "SubmitUserUsername"),
                        new System.Data.Common.DataColumnMapping("SubmitUserNamespace", "SubmitUserNamespace"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName")})});

        }

        public eDocumentDataSet GetByEDocumentTemplateID(System.Guid eDocumentTemplateID)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            // Disabled so Fill does not throw on rows that break the typed dataset's constraints.
            dataSet.EnforceConstraints = false;
            this.getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((System.Guid)(eDocumentTemplateID));
            this.getSubmittedEDocumentInstanceListItemByEDocumentTemplateIDAdapter.Fill(dataSet);
            return dataSet;
        }

        public eDocumentDataSet GetByConsumerTemplateFromDateToDateAdapter(System.Guid consumerID, System.Guid templateID, System.DateTime fromDate, System.DateTime toDate)
        {
            eDocumentDataSet dataSet = new eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByConsumerTemplateFromDateToDateAdapter.SelectCommand.Parameters["@ConsumerID"].Value = ((System.Guid)(consumerID));
            this.getByConsumerTemplateFromDateToDateAdapter.SelectCommand.Parameters["@TemplateID"].Value = ((System.Guid)(templateID));
            // @FromDate and @ToDate both name SubmittedOn as their source column; whether each
            // bound is inclusive is decided by the query text.
            this.getByConsumerTemplateFromDateToDateAdapter.SelectCommand.Parameters["@FromDate"].Value = ((System.DateTime)(fromDate));
            this.getByConsumerTemplateFromDateToDateAdapter.SelectCommand.Parameters["@ToDate"].Value = ((System.DateTime)(toDate));
            this.getByConsumerTemplateFromDateToDateAdapter.Fill(dataSet);
            return dataSet;
        }
    }
}
