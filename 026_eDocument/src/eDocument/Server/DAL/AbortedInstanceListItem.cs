/*
 * Reads AbortedInstanceListItem rows carrying aborted-instance, template and consumer columns,
 * filtered by owner consumer, invoker consumer and template through one select kept in the class
 * resources. The constructor swaps in the configured connection string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;

namespace eDocument.Server.DAL
{
    public class AbortedInstanceListItem : global::System.ComponentModel.Component
    {

        private SqlCommand sqlSelectCommand1;

        private SqlConnection sqlConnection1;

        private SqlDataAdapter getByInvokerOwnerTemplateAdapter;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbortedInstanceListItem));
            this.sqlSelectCommand1 = new SqlCommand();
            this.getByInvokerOwnerTemplateAdapter = new SqlDataAdapter();
            this.sqlConnection1 = new SqlConnection();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@OwnerConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "OwnerConsumerID"),
            new System.Data.SqlClient.SqlParameter("@InvokerConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "InvokerConsumerID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getByInvokerOwnerTemplateAdapter
            // 
            this.getByInvokerOwnerTemplateAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getByInvokerOwnerTemplateAdapter.TableMappings.AddRange(new DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "AbortedInstanceListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("OwnerConsumerID", "OwnerConsumerID"),
                        new System.Data.Common.DataColumnMapping("InvokerConsumerID", "InvokerConsumerID"),
                        new System.Data.Common.DataColumnMapping("ConsumerUsername", "ConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("ConsumerName", "ConsumerName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("TemplateName", "TemplateName"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("AbortedInstanceID", "AbortedInstanceID"),
                        new System.Data.Common.DataColumnMapping("Message", "Message"),
                        new System.Data.Common.DataColumnMapping("StackTrace", "StackTrace"),
                        new System.Data.Common.DataColumnMapping("AbortedOn", "AbortedOn"),
                        new System.Data.Common.DataColumnMapping("SubmittedOn", "SubmittedOn"),
                        new System.Data.Common.DataColumnMapping("eDocumentInstanceID", "eDocumentInstanceID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("ReferenceNumber", "ReferenceNumber"),
                        new System.Data.Common.DataColumnMapping("IsCoreModelDeleted", "IsCoreModelDeleted"),
                        new System.Data.Common.DataColumnMapping("CoreModelDeletedOn", "CoreModelDeletedOn")})});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=devbox.example;Initial Catalog=eDocument.Server;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        }

        public AbortedInstanceListItem()
        {
            this.InitializeComponent();
            this.sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// Arguments run template, invoker, owner, the reverse of the method name. All three are
        /// Guids, so a swapped call still compiles and simply matches other rows or none.
        /// </summary>
        public Model.eDocumentDataSet GetByOwnerConsumerIDInvokerConsumerIDTemplateID(System.Guid eDocumentTemplateID, System.Guid invokerConsumerID, System.Guid ownerConsumerID)
        {
            Model.eDocumentDataSet dataSet = new Model.eDocumentDataSet();
            dataSet.EnforceConstraints = false;
            this.getByInvokerOwnerTemplateAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = eDocumentTemplateID;
            this.getByInvokerOwnerTemplateAdapter.SelectCommand.Parameters["@invokerConsumerID"].Value = invokerConsumerID;
            this.getByInvokerOwnerTemplateAdapter.SelectCommand.Parameters["@ownerConsumerID"].Value = ownerConsumerID;
            this.getByInvokerOwnerTemplateAdapter.Fill(dataSet);
            return dataSet;
        }
    }
}
