namespace eDocument.Server.DAL
{
    using System;
	using System.Data;
	using System.Data.SqlClient;

	using eDocument.Server.Model;

	/// <summary>
	///Represents the SubscriptionListItem class
	/// </summary>
	public class SubscriptionListItem: System.ComponentModel.Component
    {
		#region Private Global Variables
		private System.Data.SqlClient.SqlDataAdapter getSubscriptionListItemBySubscribedByConsumerIDAdapter;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		System.Data.SqlClient.SqlConnection connection;
		System.Data.SqlClient.SqlDataAdapter getSubscriptionByConsumerIDAdapter;
		System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		System.Data.SqlClient.SqlDataAdapter getByFormId;
		System.Data.SqlClient.SqlCommand sqlCommand1;
		System.Data.SqlClient.SqlDataAdapter getByTemplateId;
		System.Data.SqlClient.SqlCommand sqlCommand2;
		System.Data.SqlClient.SqlDataAdapter getByProcessIDAdapter;
		System.Data.SqlClient.SqlCommand sqlCommand3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Class Constructor & Destructor
        /// <summary>
        /// Initializes a new instance of the <see cref="T:SubscriptionListItem"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public SubscriptionListItem(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
 		}

        /// <summary>
        /// Initializes a new instance of the <see cref="T:SubscriptionListItem"/> class.
        /// </summary>
        public SubscriptionListItem()
		{
			InitializeComponent();
			connection.ConnectionString  = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}

        /// <summary>
        /// Releases the resources used by the component.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);		
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SubscriptionListItem));
            this.getSubscriptionListItemBySubscribedByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.connection = new System.Data.SqlClient.SqlConnection();
            this.getSubscriptionByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByFormId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.getByTemplateId = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.getByProcessIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            // 
            // getSubscriptionListItemBySubscribedByConsumerIDAdapter
            // 
            this.getSubscriptionListItemBySubscribedByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand1;
            this.getSubscriptionListItemBySubscribedByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscriptionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerName", "SubscribedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerUserName", "SubscribedByConsumerUserName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateShortName", "eDocumentTemplateShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryCaption", "eDocumentTemplateCategoryCaption"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettName", "MimelioBlankettName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerUsername", "CreatedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerName", "CreatedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate")})});
            this.sqlSelectCommand1.CommandText = "SELECT     SubscriptionListItem.*\r\nFROM         SubscriptionListItem\r\nWHERE     (S" +
    "ubscribedByConsumerID = @subscribedByConsumerID)";
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@subscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID")});
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // getSubscriptionByConsumerIDAdapter
            // 
            this.getSubscriptionByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getSubscriptionByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscriptionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerName", "SubscribedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerUserName", "SubscribedByConsumerUserName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateShortName", "eDocumentTemplateShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryCaption", "eDocumentTemplateCategoryCaption"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettName", "MimelioBlankettName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerUsername", "CreatedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerName", "CreatedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate")})});
            this.sqlSelectCommand2.CommandText = "SELECT     SubscriptionListItem.*\r\nFROM         SubscriptionListItem\r\nWHERE   " +
    "  (ConsumerID = @consumerID)";
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@consumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "ConsumerID")});
            // 
            // getByFormId
            // 
            this.getByFormId.SelectCommand = this.sqlCommand1;
            this.getByFormId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscriptionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerName", "SubscribedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerUserName", "SubscribedByConsumerUserName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateShortName", "eDocumentTemplateShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryCaption", "eDocumentTemplateCategoryCaption"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettName", "MimelioBlankettName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("IsActive", "IsActive"),
                        new System.Data.Common.DataColumnMapping("ConsumerID", "ConsumerID"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerUsername", "CreatedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerName", "CreatedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("ProcessMode", "ProcessMode"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate")})});
            this.sqlCommand1.CommandText = "SELECT     SubscriptionListItem.*\r\nFROM         SubscriptionListItem\r\nWHERE     " +
    "(formID = @formID)";
            this.sqlCommand1.Connection = this.connection;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@formID", System.Data.SqlDbType.VarChar, 200, "FormID")});
            // 
            // getByTemplateId
            // 
            this.getByTemplateId.SelectCommand = this.sqlCommand2;
            this.getByTemplateId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscriptionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerName", "SubscribedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerUserName", "SubscribedByConsumerUserName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateShortName", "eDocumentTemplateShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryCaption", "eDocumentTemplateCategoryCaption"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettName", "MimelioBlankettName"),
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
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerUsername", "CreatedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerName", "CreatedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate")})});
            this.sqlCommand2.CommandText = resourceManager.GetString("sqlCommand2.CommandText");
            this.sqlCommand2.Connection = this.connection;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // getByProcessIDAdapter
            // 
            this.getByProcessIDAdapter.SelectCommand = this.sqlCommand3;
            this.getByProcessIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscriptionListItem", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerName", "SubscribedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerUserName", "SubscribedByConsumerUserName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateName", "eDocumentTemplateName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateShortName", "eDocumentTemplateShortName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryCaption", "eDocumentTemplateCategoryCaption"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettName", "MimelioBlankettName"),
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
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerUsername", "CreatedByConsumerUsername"),
                        new System.Data.Common.DataColumnMapping("CreatedByConsumerName", "CreatedByConsumerName"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate")})});
            this.sqlCommand3.CommandText = resourceManager.GetString("sqlCommand3.CommandText");
            this.sqlCommand3.Connection = this.connection;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@processID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessID")});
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
            this.getSubscriptionListItemBySubscribedByConsumerIDAdapter.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
            getSubscriptionListItemBySubscribedByConsumerIDAdapter.Fill(dataSet);


            return dataSet;
        }

        /// <summary>
        /// Gets the by form ID.
        /// </summary>
        /// <param name="formId">The form id.</param>
        /// <returns></returns>
        public eDocumentDataSet GetByFormID(string formId)
        {
            var dataSet = new eDocumentDataSet();


            dataSet.EnforceConstraints = false;
            this.getByFormId.SelectCommand.Parameters["@formId"].Value = formId;
            this.getByFormId.Fill(dataSet);
            

            return dataSet;
        }

        /// <summary>
        /// Gets the by consumer ID.
        /// </summary>
        /// <param name="consumerID">The consumer ID.</param>
        /// <returns></returns>
        public eDocumentDataSet GetByConsumerID(Guid consumerID)
        {
            var dataSet = new eDocumentDataSet();


            dataSet.EnforceConstraints = false;
            this.getSubscriptionByConsumerIDAdapter.SelectCommand.Parameters["@consumerID"].Value = consumerID;
            this.getSubscriptionByConsumerIDAdapter.Fill(dataSet);
            

            return dataSet;
        }

        /// <summary>
        /// Gets the by template ID.
        /// </summary>
        /// <param name="templateId">The template id.</param>
        /// <returns></returns>
        public eDocumentDataSet GetByTemplateID(Guid templateId)
        {
            var dataSet = new eDocumentDataSet();


            dataSet.EnforceConstraints = false;
            this.getByTemplateId.SelectCommand.Parameters["@eDocumentTemplateID"].Value = templateId;
            getByTemplateId.Fill(dataSet);
            

            return dataSet;
        }

        /// <summary>
        /// Gets the by process id.
        /// </summary>
        /// <param name="processId">The process id.</param>
        /// <returns></returns>
        public eDocumentDataSet GetByProcessId(Guid processId)
        {
            var dataSet = new eDocumentDataSet();


            dataSet.EnforceConstraints = false;
            this.getByProcessIDAdapter.SelectCommand.Parameters["@processId"].Value = processId;
            this.getByProcessIDAdapter.Fill(dataSet);
            

            return dataSet;
        }
        #endregion
    }
}
