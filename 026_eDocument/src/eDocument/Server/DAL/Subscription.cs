/*
 * Reads and saves Subscription rows through SqlDataAdapters that all share one SqlConnection,
 * whose connection string comes from the configuration settings and whose query texts are loaded
 * from the component's resources. Each read method builds a fresh eDocumentDataSet with
 * constraints switched off, sets the key parameter on its adapter's select command and fills the
 * Subscription table. The lookups by primary key or by subscriber and template hand back only the
 * first row, or null. Update sends the data set's pending changes back through the one adapter
 * that has insert, update and delete commands.
 */
namespace eDocument.Server.DAL
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    /// <summary>
    /// Summary description for Subscription.
    /// </summary>
    public class Subscription : System.ComponentModel.Component
    {
        /// <summary>
        /// The only adapter with insert, update and delete commands; Update uses it, and every
        /// other adapter here has just a select command.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter subscriptionAdapter;
        /// <summary>
        /// Shared by every command below; a DataAdapter opens a closed connection for a Fill or
        /// Update and closes it again afterwards.
        /// </summary>
        private System.Data.SqlClient.SqlConnection connection;
        private System.Data.SqlClient.SqlDataAdapter getSubscriptionByConsumerIDAdapter;
        private System.Data.SqlClient.SqlDataAdapter getSubscriptionBySubscriptionIDAdapter;
        private System.Data.SqlClient.SqlDataAdapter getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        private System.Data.SqlClient.SqlDataAdapter getSubscriptionBySubscribedByConsumerIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand5;

        private System.Data.SqlClient.SqlDataAdapter getByTemplateId;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Data.SqlClient.SqlDataAdapter getByProcessIDAdapter;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer constructor: it adds the component to the container and then builds the
        /// adapters with the configured connection string.
        /// </summary>
        public Subscription(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        public Subscription()
        {
            InitializeComponent();
            // InitializeComponent already sets the configured connection string; this constructor
            // sets it again.
            connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Subscription));
            this.subscriptionAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getSubscriptionByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getSubscriptionBySubscriptionIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            this.getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            this.getSubscriptionBySubscribedByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            this.getByTemplateId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getByProcessIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            // 
            // subscriptionAdapter
            // 
            this.subscriptionAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.subscriptionAdapter.InsertCommand = this.sqlInsertCommand1;
            this.subscriptionAdapter.SelectCommand = this.sqlSelectCommand1;
            this.subscriptionAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            this.subscriptionAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [Subscription] WHERE (([SubscriptionID] = @Original_SubscriptionID))" +
    "";
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubscriptionID", System.Data.DataRowVersion.Original, null)});
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = ((string)(resources.GetObject("sqlInsertCommand1.CommandText")));
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscribedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@MimelioBlankettID", System.Data.SqlDbType.UniqueIdentifier, 0, "MimelioBlankettID"),
            new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 0, "FromDate"),
            new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 0, "ToDate"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@IsActive", System.Data.SqlDbType.Bit, 0, "IsActive"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
            new System.Data.SqlClient.SqlParameter("@ProcessMode", System.Data.SqlDbType.Int, 0, "ProcessMode"),
            new System.Data.SqlClient.SqlParameter("@SignMode", System.Data.SqlDbType.Int, 0, "SignMode"),
            new System.Data.SqlClient.SqlParameter("@SignObject", System.Data.SqlDbType.Int, 0, "SignObject"),
            new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 0, "ForwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 0, "BackwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, "DestinationSystemID"),
            new System.Data.SqlClient.SqlParameter("@PropertyBag", System.Data.SqlDbType.Text, 0, "PropertyBag"),
            new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 0, "AvailableCultures"),
            new System.Data.SqlClient.SqlParameter("@OperationModel", System.Data.SqlDbType.Int, 0, "OperationModel"),
            new System.Data.SqlClient.SqlParameter("@SecurityLevel", System.Data.SqlDbType.Int, 0, "SecurityLevel"),
            new System.Data.SqlClient.SqlParameter("@EncryptionMode", System.Data.SqlDbType.Int, 0, "EncryptionMode"),
            new System.Data.SqlClient.SqlParameter("@DifiSign", System.Data.SqlDbType.Bit, 0, "DifiSign"),
            new System.Data.SqlClient.SqlParameter("@ConsumerFromDate", System.Data.SqlDbType.DateTime, 0, "ConsumerFromDate"),
            new System.Data.SqlClient.SqlParameter("@ConsumerToDate", System.Data.SqlDbType.DateTime, 0, "ConsumerToDate"),
            new System.Data.SqlClient.SqlParameter("@ConsumerIsActive", System.Data.SqlDbType.Bit, 0, "ConsumerIsActive"),
            new System.Data.SqlClient.SqlParameter("@CategoryId", System.Data.SqlDbType.UniqueIdentifier, 0, "CategoryId"),
            new System.Data.SqlClient.SqlParameter("@FlowProcessId", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowProcessId"),
            new System.Data.SqlClient.SqlParameter("@CaseTitle", System.Data.SqlDbType.NVarChar, 0, "CaseTitle"),
            new System.Data.SqlClient.SqlParameter("@FormBoxId", System.Data.SqlDbType.UniqueIdentifier, 0, "FormBoxId"),
            new System.Data.SqlClient.SqlParameter("@XslId", System.Data.SqlDbType.UniqueIdentifier, 0, "XslId"),
            new System.Data.SqlClient.SqlParameter("@MailReceiptId", System.Data.SqlDbType.UniqueIdentifier, 0, "MailReceiptId")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = ((string)(resources.GetObject("sqlSelectCommand1.CommandText")));
            this.sqlSelectCommand1.Connection = this.connection;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = ((string)(resources.GetObject("sqlUpdateCommand1.CommandText")));
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscriptionID"),
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "SubscribedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@MimelioBlankettID", System.Data.SqlDbType.UniqueIdentifier, 0, "MimelioBlankettID"),
            new System.Data.SqlClient.SqlParameter("@FromDate", System.Data.SqlDbType.DateTime, 0, "FromDate"),
            new System.Data.SqlClient.SqlParameter("@ToDate", System.Data.SqlDbType.DateTime, 0, "ToDate"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@IsActive", System.Data.SqlDbType.Bit, 0, "IsActive"),
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "ConsumerID"),
            new System.Data.SqlClient.SqlParameter("@ProcessMode", System.Data.SqlDbType.Int, 0, "ProcessMode"),
            new System.Data.SqlClient.SqlParameter("@SignMode", System.Data.SqlDbType.Int, 0, "SignMode"),
            new System.Data.SqlClient.SqlParameter("@SignObject", System.Data.SqlDbType.Int, 0, "SignObject"),
            new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 0, "ForwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 0, "BackwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@DestinationSystemID", System.Data.SqlDbType.UniqueIdentifier, 0, "DestinationSystemID"),
            new System.Data.SqlClient.SqlParameter("@PropertyBag", System.Data.SqlDbType.Text, 0, "PropertyBag"),
            new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 0, "AvailableCultures"),
            new System.Data.SqlClient.SqlParameter("@OperationModel", System.Data.SqlDbType.Int, 0, "OperationModel"),
            new System.Data.SqlClient.SqlParameter("@SecurityLevel", System.Data.SqlDbType.Int, 0, "SecurityLevel"),
            new System.Data.SqlClient.SqlParameter("@EncryptionMode", System.Data.SqlDbType.Int, 0, "EncryptionMode"),
            new System.Data.SqlClient.SqlParameter("@DifiSign", System.Data.SqlDbType.Bit, 0, "DifiSign"),
            new System.Data.SqlClient.SqlParameter("@ConsumerFromDate", System.Data.SqlDbType.DateTime, 0, "ConsumerFromDate"),
            new System.Data.SqlClient.SqlParameter("@ConsumerToDate", System.Data.SqlDbType.DateTime, 0, "ConsumerToDate"),
            new System.Data.SqlClient.SqlParameter("@ConsumerIsActive", System.Data.SqlDbType.Bit, 0, "ConsumerIsActive"),
            new System.Data.SqlClient.SqlParameter("@CategoryId", System.Data.SqlDbType.UniqueIdentifier, 0, "CategoryId"),
            new System.Data.SqlClient.SqlParameter("@FlowProcessId", System.Data.SqlDbType.UniqueIdentifier, 0, "FlowProcessId"),
            new System.Data.SqlClient.SqlParameter("@CaseTitle", System.Data.SqlDbType.NVarChar, 0, "CaseTitle"),
            new System.Data.SqlClient.SqlParameter("@FormBoxId", System.Data.SqlDbType.UniqueIdentifier, 0, "FormBoxId"),
            new System.Data.SqlClient.SqlParameter("@XslId", System.Data.SqlDbType.UniqueIdentifier, 0, "XslId"),
            new System.Data.SqlClient.SqlParameter("@MailReceiptId", System.Data.SqlDbType.UniqueIdentifier, 0, "MailReceiptId"),
            new System.Data.SqlClient.SqlParameter("@Original_SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SubscriptionID", System.Data.DataRowVersion.Original, null)});
            // 
            // getSubscriptionByConsumerIDAdapter
            // 
            this.getSubscriptionByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getSubscriptionByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = ((string)(resources.GetObject("sqlSelectCommand2.CommandText")));
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
            // 
            // getSubscriptionBySubscriptionIDAdapter
            // 
            this.getSubscriptionBySubscriptionIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getSubscriptionBySubscriptionIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = ((string)(resources.GetObject("sqlSelectCommand3.CommandText")));
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscriptionID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscriptionID")});
            // 
            // getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter
            // 
            this.getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = ((string)(resources.GetObject("sqlSelectCommand4.CommandText")));
            this.sqlSelectCommand4.Connection = this.connection;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getSubscriptionBySubscribedByConsumerIDAdapter
            // 
            this.getSubscriptionBySubscribedByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand5;
            this.getSubscriptionBySubscribedByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = ((string)(resources.GetObject("sqlSelectCommand5.CommandText")));
            this.sqlSelectCommand5.Connection = this.connection;
            this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID")});
            // 
            // getByTemplateId
            // 
            this.getByTemplateId.SelectCommand = this.sqlCommand1;
            this.getByTemplateId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = ((string)(resources.GetObject("sqlCommand1.CommandText")));
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@templateId", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getByProcessIDAdapter
            // 
            this.getByProcessIDAdapter.SelectCommand = this.sqlCommand2;
            this.getByProcessIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "Subscription", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("DestinationSystemID", "DestinationSystemID"),
                        new System.Data.Common.DataColumnMapping("PropertyBag", "PropertyBag"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("EncryptionMode", "EncryptionMode"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive"),
                        new System.Data.Common.DataColumnMapping("CategoryId", "CategoryId"),
                        new System.Data.Common.DataColumnMapping("FlowProcessId", "FlowProcessId"),
                        new System.Data.Common.DataColumnMapping("CaseTitle", "CaseTitle"),
                        new System.Data.Common.DataColumnMapping("FormBoxId", "FormBoxId"),
                        new System.Data.Common.DataColumnMapping("XslId", "XslId"),
                        new System.Data.Common.DataColumnMapping("MailReceiptId", "MailReceiptId")})});
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = ((string)(resources.GetObject("sqlCommand2.CommandText")));
            this.sqlCommand2.Connection = this.connection;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@processID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessID")});

        }
        #endregion

        /// <summary>
        /// Saves the subscription changes in the data set.
        /// </summary>
        /// <param name="ds"></param>
        public void Update(Model.eDocumentDataSet ds)
        {
            // The "Table" to "Subscription" mapping makes this work on ds.Subscription. Added rows
            // run the insert command and modified rows the update command. Deleted rows run the
            // delete command, which finds the row by its original SubscriptionID. An update or
            // delete that affects no row raises DBConcurrencyException.
            this.subscriptionAdapter.Update(ds);
        }

        /// <summary>
        /// Hämta prenumerationer records by ConsumerID.
        /// </summary>
        /// <param name="consumerID"></param>
        /// <returns></returns>
        public Model.eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            var result = new Model.eDocumentDataSet();
            // With constraints off, the typed data set does not check the filled rows against its
            // keys and relations.
            result.EnforceConstraints = false;
            // The value stays on the shared command until the next call sets it again.
            getSubscriptionByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            getSubscriptionByConsumerIDAdapter.Fill(result);
            return result;
        }

        public Model.eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
        {
            var result = new Model.eDocumentDataSet();
            result.EnforceConstraints = false;
            // Filters on the subscribing consumer, not on ConsumerID as GetByConsumerID does.
            getSubscriptionBySubscribedByConsumerIDAdapter.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
            getSubscriptionBySubscribedByConsumerIDAdapter.Fill(result);
            return result;
        }

        public Model.eDocumentDataSet GetByTemplateID(Guid templateID)
        {
            var result = new Model.eDocumentDataSet();
            result.EnforceConstraints = false;
            // The select's parameter is named @templateId; the result holds every subscription for
            // that template.
            getByTemplateId.SelectCommand.Parameters["@templateID"].Value = templateID;
            getByTemplateId.Fill(result);
            return result;
        }
        /// <summary>
        /// Hämta prenumeration record by primary key SubscriptionID.
        /// </summary>
        /// <param name="subscriptionID"></param>
        /// <returns></returns>
        public Model.eDocumentDataSet.SubscriptionRow GetBySubscriptionID(Guid subscriptionID)
        {
            var dsSubscription = new Model.eDocumentDataSet();
            dsSubscription.EnforceConstraints = false;
            Model.eDocumentDataSet.SubscriptionRow result = null;

            getSubscriptionBySubscriptionIDAdapter.SelectCommand.Parameters["@subscriptionID"].Value = subscriptionID;
            getSubscriptionBySubscriptionIDAdapter.Fill(dsSubscription);

            // If no row matches, null is returned. If several match, only the first is kept, in
            // the query's order; for example, three rows give back Subscription[0].
            if (dsSubscription.Subscription.Count > 0)
            {
                result = dsSubscription.Subscription[0];
            }

            return result;
        }

        /// <summary>
        /// Callers must check for null. With two rows for the same subscriber and template, only
        /// the first is returned.
        /// </summary>
        public Model.eDocumentDataSet.SubscriptionRow GetBySubscribedByConsumerIDIDAndEDocumentTemplateID(Guid subscribedByConsumerID, Guid eDocumentTemplateID)
        {
            var dsSubscription = new Model.eDocumentDataSet();
            dsSubscription.EnforceConstraints = false;
            Model.eDocumentDataSet.SubscriptionRow result = null;

            getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
            // Both parameters must be set before the Fill, because the select command takes two
            // parameters.
            getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter.SelectCommand.Parameters["@eDocumentTemplateID"].Value = eDocumentTemplateID;
            getSubscriptionBySubscribedByConsumerIDAndEDocumentTemplateIDAdapter.Fill(dsSubscription);

            if (dsSubscription.Subscription.Count > 0)
            {
                result = dsSubscription.Subscription[0];
            }

            return result;
        }

        public Model.eDocumentDataSet GetByProcessId(Guid processId)
        {
            Model.eDocumentDataSet result = new Model.eDocumentDataSet();
            result.EnforceConstraints = false;
            // Rows come back with the Subscription column mappings, so the result has the same
            // shape as the other lookups.
            this.getByProcessIDAdapter.SelectCommand.Parameters["@processID"].Value = processId;
            this.getByProcessIDAdapter.Fill(result);
            return result;
        }
    }
}
