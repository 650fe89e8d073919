/*
 * Reads AbortedInstanceGroup rows for one owner consumer, each carrying invoker, consumer and
 * template details and a Count column. The query is a single select stored in the class resources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;

namespace eDocument.Server.DAL
{
    public class AbortedInstanceGroup : global::System.ComponentModel.Component
    {
        private SqlCommand sqlSelectCommand1;

        private SqlConnection sqlConnection1;

        private SqlDataAdapter getByOwnerConsumerIDadapter;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbortedInstanceGroup));
            this.sqlSelectCommand1 = new SqlCommand();
            this.getByOwnerConsumerIDadapter = new SqlDataAdapter();
            this.sqlConnection1 = new SqlConnection();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@OwnerConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "OwnerConsumerID")});
            // 
            // getByOwnerConsumerIDadapter
            // 
            this.getByOwnerConsumerIDadapter.SelectCommand = this.sqlSelectCommand1;
            this.getByOwnerConsumerIDadapter.TableMappings.AddRange(new DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "AbortedInstanceGroup", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("OwnerConsumerID", "OwnerConsumerID"),
                        new System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                        new System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("Count", "Count")})});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devbox.example;Initial Catalog=eDocument.Server;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }

        public AbortedInstanceGroup()
        {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        public Model.eDocumentDataSet GetByOwnerConsumerID(System.Guid ownerConsumerID)
        {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();
            // Constraints are off so these rows load without related rows elsewhere in the
            // dataset. An unmatched owner gives an empty table, not null.
            dataSet.EnforceConstraints = false;
            this.getByOwnerConsumerIDadapter.SelectCommand.Parameters["@ownerConsumerID"].Value = ownerConsumerID;
            this.getByOwnerConsumerIDadapter.Fill(dataSet);
            return dataSet;
        }
    }
}
