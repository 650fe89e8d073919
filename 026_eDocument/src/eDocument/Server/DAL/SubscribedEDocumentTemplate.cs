/*
 * Reads a consumer's subscribed eDocument templates from the SubscribedEDocumentTemplate table
 * into a new eDocumentDataSet, optionally narrowed or ordered by a category. Each public method
 * sets parameter values on one of three data adapters and calls Fill, so the adapters and their
 * commands are shared state and concurrent calls on one instance would overwrite each other's
 * parameters. InitializeComponent builds the adapters and commands, and the constructors then swap
 * in the configured connection string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using eDocument.Server.Model;
using System.ComponentModel;
using eDocument.Server.Common;


namespace eDocument.Server.DAL {
	/// <summary>
	/// Summary description for SubscribedEDocumentTemplate.
	/// </summary>
	public class SubscribedEDocumentTemplate : System.ComponentModel.Component
	{
		/// <summary>
		/// Runs sqlSelectCommand1, which filters on the consumer only.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter;
		private System.Data.SqlClient.SqlConnection connection;
		/// <summary>
		/// Runs sqlSelectCommand2, which filters on consumer and category and leaves out
		/// AvailableCultures and the three Consumer columns.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlCommand sqlSelectCommand2;
		/// <summary>
		/// Runs sqlCommand1, which returns all of the consumer's rows sorted according to how each
		/// relates to a given category.
		/// </summary>
		private System.Data.SqlClient.SqlDataAdapter getByConsumerIdAndCategoryId;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SubscribedEDocumentTemplate(System.ComponentModel.IContainer container)
		{
			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			container.Add(this);
			// InitializeComponent must run first, because it creates both connection objects and
			// gives them a designer connection string that the next two lines replace.
			this.InitializeComponent();
			this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
			this.sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		public SubscribedEDocumentTemplate()
		{
			this.InitializeComponent();
          // Same setup as the container constructor, minus the registration.
          this.connection.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
          this.sqlConnection1.ConnectionString = ConfigurationSettings.Instance.DatabaseConnectionString;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit Dispose, not from a
			// finalizer.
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
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
          this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
          this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
          this.connection = new System.Data.SqlClient.SqlConnection();
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
          this.sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
          this.getByConsumerIdAndCategoryId = new System.Data.SqlClient.SqlDataAdapter();
          this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
          // 
          // getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter
          // 
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand1;
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscribedEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("HasFieldRelation", "HasFieldRelation"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCulturesOnTemplate", "AvailableCulturesOnTemplate"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive")})});
          // 
          // sqlSelectCommand1
          // 
          this.sqlSelectCommand1.CommandText = @"SELECT     SubscribedByConsumerID, eDocumentTemplateID, Name, CreatedOn, Comment, SignMode, SignObject, MimelioBlankettID, SubscriptionID, eDocumentTemplateCategoryID, 
                      eDocumentTemplateCategoryName, HasFieldRelation, TemplateRepositoryUrl, ShortName, FromDate, ToDate, FriendlyPDFResponse, FriendlyPDFPrint, 
                      CurrentEDocumentTemplateVersionID, FormID, AvailableCultures, OperationModel, SecurityLevelSubscription, SecurityLevelTemplate, ParentTemplateId, 
                      DefaultCulture, AvailableCulturesOnTemplate, DifiSign, ConsumerFromDate, ConsumerToDate, ConsumerIsActive
FROM         SubscribedEDocumentTemplate
WHERE     (SubscribedByConsumerID = @SubscribedByConsumerID)";
          this.sqlSelectCommand1.Connection = this.sqlConnection1;
          this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID")});
          // 
          // sqlConnection1
          // 
          this.sqlConnection1.ConnectionString = "Data Source=localhost\\SQLEXPRESS;Initial Catalog=eDocument;Integrated Security=Tr" +
              "ue";
          this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
          // 
          // connection
          // 
          this.connection.ConnectionString = "workstation id=DEVBOX;packet size=4096;user id=eDocument_2005;data source=devbox.example" +
              ";persist security info=False;initial catalog=eDocument_2005";
          this.connection.FireInfoMessageEventOnUserErrors = false;
          // 
          // getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter
          // 
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter.SelectCommand = this.sqlSelectCommand2;
          this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscribedEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("HasFieldRelation", "HasFieldRelation"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCulturesOnTemplate", "AvailableCulturesOnTemplate"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign")})});
          // 
          // sqlSelectCommand2
          // 
          this.sqlSelectCommand2.CommandText = @"SELECT     SubscribedByConsumerID, eDocumentTemplateID, Name, CreatedOn, Comment, SignMode, SignObject, MimelioBlankettID, SubscriptionID, eDocumentTemplateCategoryID, 
                      eDocumentTemplateCategoryName, HasFieldRelation, TemplateRepositoryUrl, ShortName, FromDate, ToDate, CurrentEDocumentTemplateVersionID, 
                      FriendlyPDFResponse, FriendlyPDFPrint, FormID, OperationModel, SecurityLevelSubscription, SecurityLevelTemplate, ParentTemplateId,
                      DefaultCulture, AvailableCulturesOnTemplate, DifiSign
FROM         SubscribedEDocumentTemplate
WHERE     (SubscribedByConsumerID = @SubscribedByConsumerID) AND 
(eDocumentTemplateCategoryID = @eDocumentTemplateCategoryID)

";
          this.sqlSelectCommand2.Connection = this.sqlConnection1;
          this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateCategoryID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateCategoryID")});
          // 
          // getByConsumerIdAndCategoryId
          // 
          this.getByConsumerIdAndCategoryId.SelectCommand = this.sqlCommand1;
          this.getByConsumerIdAndCategoryId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SubscribedEDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SubscribedByConsumerID", "SubscribedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("MimelioBlankettID", "MimelioBlankettID"),
                        new System.Data.Common.DataColumnMapping("SubscriptionID", "SubscriptionID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryName", "eDocumentTemplateCategoryName"),
                        new System.Data.Common.DataColumnMapping("HasFieldRelation", "HasFieldRelation"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("FromDate", "FromDate"),
                        new System.Data.Common.DataColumnMapping("ToDate", "ToDate"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("OperationModel", "OperationModel"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelSubscription", "SecurityLevelSubscription"),
                        new System.Data.Common.DataColumnMapping("SecurityLevelTemplate", "SecurityLevelTemplate"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("Expr1", "Expr1"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCulturesOnTemplate", "AvailableCulturesOnTemplate"),
                        new System.Data.Common.DataColumnMapping("DifiSign", "DifiSign"),
                        new System.Data.Common.DataColumnMapping("ConsumerFromDate", "ConsumerFromDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerToDate", "ConsumerToDate"),
                        new System.Data.Common.DataColumnMapping("ConsumerIsActive", "ConsumerIsActive")})});
          // 
          // sqlCommand1
          // 
          this.sqlCommand1.CommandText = @"SELECT     SubscribedByConsumerID, eDocumentTemplateID, Name, CreatedOn, Comment, SignMode, SignObject, MimelioBlankettID, SubscriptionID, eDocumentTemplateCategoryID, 
                      eDocumentTemplateCategoryName, HasFieldRelation, TemplateRepositoryUrl, ShortName, FromDate, ToDate, FriendlyPDFResponse, 
                      FriendlyPDFPrint, CurrentEDocumentTemplateVersionID, FormID, AvailableCultures, OperationModel, SecurityLevelSubscription, SecurityLevelTemplate, 
                      ParentTemplateId, @categoryId AS Expr1, DefaultCulture, AvailableCulturesOnTemplate, DifiSign, ConsumerFromDate, ConsumerToDate, 
                      ConsumerIsActive
FROM         SubscribedEDocumentTemplate
WHERE     (SubscribedByConsumerID = @SubscribedByConsumerID)
ORDER BY CASE WHEN (CheckSubscribedEDocumentTemplateExists(@SubscribedByConsumerID, @categoryId,eDocumentTemplateID) = 1) 
THEN @categoryId WHEN (CheckSubscribedEDocumentTemplateExists(@SubscribedByConsumerID, @categoryId,eDocumentTemplateID) = 2) 
THEN parentTemplateId ELSE eDocumentTemplateCategoryID END";
          this.sqlCommand1.Connection = this.sqlConnection1;
          this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@SubscribedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "SubscribedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@categoryId", System.Data.SqlDbType.UniqueIdentifier, 16, "Expr1")});

		}
		#endregion

		
		/// <summary>
		/// Gets the templates subscribed by a consumer.
		/// </summary>
		/// <param name="subscribedByConsumerID">Id to the subscriber the template is subscribed by.</param>
		/// <returns>eDocumentDataSet with the subscribed templates</returns>
        public eDocumentDataSet GetBySubscribedByConsumerID(Guid subscribedByConsumerID)
		{
			// Create a Dataset to hold the Data
			eDocumentDataSet eDocumentDataSet=new eDocumentDataSet();
			// Only one table is filled, so keys or relations the typed DataSet defines are left
			// unchecked; otherwise Fill could throw.
			eDocumentDataSet.EnforceConstraints = false;			
			// Set command parameters
			this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
				
			// Fill the dataset
            this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAdapter.Fill(eDocumentDataSet);

			// A fresh DataSet is returned on every call; when the consumer has no subscriptions,
			// the table is simply empty.
			return eDocumentDataSet;
		}

		/// <summary>
		/// Rows are not filtered by category. Where CheckSubscribedEDocumentTemplateExists returns
		/// 1, the sort key is the requested category; where it returns 2, the key is
		/// parentTemplateId; otherwise it is the row's own category. Each row also carries the
		/// requested id in Expr1.
		/// </summary>
		public eDocumentDataSet GetBySubscribedByConsumerIDAndCategoryId(Guid subscribedByConsumerID,Guid categoryId)
		{
			// Create a Dataset to hold the Data
			eDocumentDataSet eDocumentDataSet=new eDocumentDataSet();
			eDocumentDataSet.EnforceConstraints = false;			
			// Set command parameters
			this.getByConsumerIdAndCategoryId.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
			this.getByConsumerIdAndCategoryId.SelectCommand.Parameters["@categoryId"].Value = categoryId;
				
			// Fill the dataset
			this.getByConsumerIdAndCategoryId.Fill(eDocumentDataSet);

			return eDocumentDataSet;
		}
		/// <summary>
		/// Gets the subscribed templates related to <c>eDocumentTemplateCategoryID</c>.
		/// </summary>
		/// <param name="subscribedByConsumerID">Id of the consumer.</param>
		/// <param name="eDocumentTemplateCategoryID">Id of the category.</param>
		/// <returns>eDocumentDataset with the SubscribedEDocumentTemplateModel</returns>
		public eDocumentDataSet GetBySubscribedByConsumerIDAndEDocumentTemplateID(Guid subscribedByConsumerID,Guid eDocumentTemplateCategoryID)
		{
			// Create a Dataset to hold the Data
			eDocumentDataSet eDocumentDataSet=new eDocumentDataSet();
			// Only rows that match both the consumer and the category are returned.
			eDocumentDataSet.EnforceConstraints = false;
			
			// Set command parameters
			this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter.SelectCommand.Parameters["@subscribedByConsumerID"].Value = subscribedByConsumerID;
			this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter.SelectCommand.Parameters["@eDocumentTemplateCategoryID"].Value = eDocumentTemplateCategoryID;
				
			// Fill the dataset
            this.getSubscribedEDocumentTemplateBySubscribedByConsumerIDAndeDocumentTemplateCategoryIDAdapter.Fill(eDocumentDataSet);

			return eDocumentDataSet;
		}
	}
}
