namespace eDocument.Server.DAL {
    using System;
    using eDocument.Server.Model;
    
    
    public class eDocumentTemplate : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getEDocumentTemplateByConsumerID;
        
        private global::System.Data.SqlClient.SqlDataAdapter getEDocumentTemplateByEDocumentTemplateID;
        
        private global::System.Data.SqlClient.SqlDataAdapter eDocumentTemplateAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlConnection sqlConnection1;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand4;
        
        private global::System.Data.SqlClient.SqlDataAdapter getByXslIDAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand5;
        
        private global::System.Data.SqlClient.SqlDataAdapter getTemplatesNotInCategoryAdapter;

        private global::System.Data.SqlClient.SqlDataAdapter getTemplateByFormId;

        private global::System.Data.SqlClient.SqlCommand sqlCommand1;

        private global::System.Data.SqlClient.SqlDataAdapter getTemplateByShortName;

        private global::System.Data.SqlClient.SqlCommand sqlCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getTemplateByProcessIdAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand3;

        private global::System.Data.SqlClient.SqlDataAdapter getByParentTemplateIdAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand4;

        private global::System.Data.SqlClient.SqlDataAdapter getByParentTemplateIdAndDeviceAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlCommand5;

        private global::System.ComponentModel.Container components = null;

        public eDocumentTemplate(global::System.ComponentModel.IContainer container) {
			container.Add(this);
			InitializeComponent();
            connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
		}
		
        public eDocumentTemplate() {
			this.InitializeComponent();
            connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
		
        protected override void Dispose(bool disposing) {
			if (disposing) {
				if ((components != null)) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
        private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(eDocumentTemplate));
            connection = new System.Data.SqlClient.SqlConnection();
            getEDocumentTemplateByConsumerID = new System.Data.SqlClient.SqlDataAdapter();
            sqlSelectCommand2 = new System.Data.SqlClient.SqlCommand();
            sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            getEDocumentTemplateByEDocumentTemplateID = new System.Data.SqlClient.SqlDataAdapter();
            sqlSelectCommand3 = new System.Data.SqlClient.SqlCommand();
            eDocumentTemplateAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            sqlSelectCommand4 = new System.Data.SqlClient.SqlCommand();
            getByXslIDAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlSelectCommand5 = new System.Data.SqlClient.SqlCommand();
            getTemplatesNotInCategoryAdapter = new System.Data.SqlClient.SqlDataAdapter();
            getTemplateByFormId = new System.Data.SqlClient.SqlDataAdapter();
            sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            getTemplateByShortName = new System.Data.SqlClient.SqlDataAdapter();
            sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            getTemplateByProcessIdAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            getByParentTemplateIdAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            getByParentTemplateIdAndDeviceAdapter = new System.Data.SqlClient.SqlDataAdapter();
            sqlCommand5 = new System.Data.SqlClient.SqlCommand();
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            this.connection.FireInfoMessageEventOnUserErrors = false;
            // 
            // getEDocumentTemplateByConsumerID
            // 
            this.getEDocumentTemplateByConsumerID.SelectCommand = this.sqlSelectCommand2;
            this.getEDocumentTemplateByConsumerID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = resources.GetString("sqlSelectCommand2.CommandText");
            this.sqlSelectCommand2.Connection = this.sqlConnection1;
            this.sqlSelectCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@consumerID", System.Data.SqlDbType.UniqueIdentifier, 16, "UploadedByConsumerID")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // getEDocumentTemplateByEDocumentTemplateID
            // 
            this.getEDocumentTemplateByEDocumentTemplateID.SelectCommand = this.sqlSelectCommand3;
            this.getEDocumentTemplateByEDocumentTemplateID.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = resources.GetString("sqlSelectCommand3.CommandText");
            this.sqlSelectCommand3.Connection = this.sqlConnection1;
            this.sqlSelectCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateID")});
            // 
            // eDocumentTemplateAdapter
            // 
            this.eDocumentTemplateAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.eDocumentTemplateAdapter.InsertCommand = this.sqlInsertCommand1;
            this.eDocumentTemplateAdapter.SelectCommand = this.sqlSelectCommand1;
            this.eDocumentTemplateAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryId", "TemplateRepositoryId")})});
            this.eDocumentTemplateAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "DELETE FROM [eDocumentTemplate] WHERE (([eDocumentTemplateID] = @Original_eDocume" +
                "ntTemplateID))";
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentTemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = resources.GetString("sqlInsertCommand1.CommandText");
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@CurrentEDocumentTemplateVersionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CurrentEDocumentTemplateVersionID"),
            new System.Data.SqlClient.SqlParameter("@UploadedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "UploadedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@IsPrefillEnabled", System.Data.SqlDbType.Bit, 0, "IsPrefillEnabled"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@SignMode", System.Data.SqlDbType.Int, 0, "SignMode"),
            new System.Data.SqlClient.SqlParameter("@SignObject", System.Data.SqlDbType.Int, 0, "SignObject"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
            new System.Data.SqlClient.SqlParameter("@IsPublished", System.Data.SqlDbType.Bit, 0, "IsPublished"),
            new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 0, "ForwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 0, "BackwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@ShortName", System.Data.SqlDbType.VarChar, 0, "ShortName"),
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryUrl", System.Data.SqlDbType.VarChar, 0, "TemplateRepositoryUrl"),
            new System.Data.SqlClient.SqlParameter("@FormID", System.Data.SqlDbType.VarChar, 0, "FormID"),
            new System.Data.SqlClient.SqlParameter("@FriendlyPDFResponse", System.Data.SqlDbType.Bit, 0, "FriendlyPDFResponse"),
            new System.Data.SqlClient.SqlParameter("@FriendlyPDFPrint", System.Data.SqlDbType.Bit, 0, "FriendlyPDFPrint"),
            new System.Data.SqlClient.SqlParameter("@InstanceName", System.Data.SqlDbType.VarChar, 0, "InstanceName"),
            new System.Data.SqlClient.SqlParameter("@IsDeleted", System.Data.SqlDbType.Bit, 0, "IsDeleted"),
            new System.Data.SqlClient.SqlParameter("@SecurityLevel", System.Data.SqlDbType.Int, 0, "SecurityLevel"),
            new System.Data.SqlClient.SqlParameter("@UpdateSavedToCurrentVersion", System.Data.SqlDbType.Bit, 0, "UpdateSavedToCurrentVersion"),
            new System.Data.SqlClient.SqlParameter("@DefaultCulture", System.Data.SqlDbType.VarChar, 0, "DefaultCulture"),
            new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 0, "AvailableCultures"),
            new System.Data.SqlClient.SqlParameter("@ParentTemplateId", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentTemplateId"),
            new System.Data.SqlClient.SqlParameter("@DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, "DeviceId"),
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryId", System.Data.SqlDbType.UniqueIdentifier, 0, "TemplateRepositoryId")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = resources.GetString("sqlSelectCommand1.CommandText");
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = resources.GetString("sqlUpdateCommand1.CommandText");
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, "eDocumentTemplateID"),
            new System.Data.SqlClient.SqlParameter("@CreatedOn", System.Data.SqlDbType.DateTime, 0, "CreatedOn"),
            new System.Data.SqlClient.SqlParameter("@CurrentEDocumentTemplateVersionID", System.Data.SqlDbType.UniqueIdentifier, 0, "CurrentEDocumentTemplateVersionID"),
            new System.Data.SqlClient.SqlParameter("@UploadedByConsumerID", System.Data.SqlDbType.UniqueIdentifier, 0, "UploadedByConsumerID"),
            new System.Data.SqlClient.SqlParameter("@IsPrefillEnabled", System.Data.SqlDbType.Bit, 0, "IsPrefillEnabled"),
            new System.Data.SqlClient.SqlParameter("@Comment", System.Data.SqlDbType.VarChar, 0, "Comment"),
            new System.Data.SqlClient.SqlParameter("@SignMode", System.Data.SqlDbType.Int, 0, "SignMode"),
            new System.Data.SqlClient.SqlParameter("@SignObject", System.Data.SqlDbType.Int, 0, "SignObject"),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.VarChar, 0, "Name"),
            new System.Data.SqlClient.SqlParameter("@IsPublished", System.Data.SqlDbType.Bit, 0, "IsPublished"),
            new System.Data.SqlClient.SqlParameter("@ForwardValidationMode", System.Data.SqlDbType.Int, 0, "ForwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@BackwardValidationMode", System.Data.SqlDbType.Int, 0, "BackwardValidationMode"),
            new System.Data.SqlClient.SqlParameter("@ShortName", System.Data.SqlDbType.VarChar, 0, "ShortName"),
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryUrl", System.Data.SqlDbType.VarChar, 0, "TemplateRepositoryUrl"),
            new System.Data.SqlClient.SqlParameter("@FormID", System.Data.SqlDbType.VarChar, 0, "FormID"),
            new System.Data.SqlClient.SqlParameter("@FriendlyPDFResponse", System.Data.SqlDbType.Bit, 0, "FriendlyPDFResponse"),
            new System.Data.SqlClient.SqlParameter("@FriendlyPDFPrint", System.Data.SqlDbType.Bit, 0, "FriendlyPDFPrint"),
            new System.Data.SqlClient.SqlParameter("@InstanceName", System.Data.SqlDbType.VarChar, 0, "InstanceName"),
            new System.Data.SqlClient.SqlParameter("@IsDeleted", System.Data.SqlDbType.Bit, 0, "IsDeleted"),
            new System.Data.SqlClient.SqlParameter("@SecurityLevel", System.Data.SqlDbType.Int, 0, "SecurityLevel"),
            new System.Data.SqlClient.SqlParameter("@UpdateSavedToCurrentVersion", System.Data.SqlDbType.Bit, 0, "UpdateSavedToCurrentVersion"),
            new System.Data.SqlClient.SqlParameter("@DefaultCulture", System.Data.SqlDbType.VarChar, 0, "DefaultCulture"),
            new System.Data.SqlClient.SqlParameter("@AvailableCultures", System.Data.SqlDbType.VarChar, 0, "AvailableCultures"),
            new System.Data.SqlClient.SqlParameter("@ParentTemplateId", System.Data.SqlDbType.UniqueIdentifier, 0, "ParentTemplateId"),
            new System.Data.SqlClient.SqlParameter("@DeviceId", System.Data.SqlDbType.UniqueIdentifier, 0, "DeviceId"),
            new System.Data.SqlClient.SqlParameter("@TemplateRepositoryId", System.Data.SqlDbType.UniqueIdentifier, 0, "TemplateRepositoryId"),
            new System.Data.SqlClient.SqlParameter("@Original_eDocumentTemplateID", System.Data.SqlDbType.UniqueIdentifier, 0, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "eDocumentTemplateID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlSelectCommand4
            // 
            this.sqlSelectCommand4.CommandText = resources.GetString("sqlSelectCommand4.CommandText");
            this.sqlSelectCommand4.Connection = this.sqlConnection1;
            this.sqlSelectCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@XslID", System.Data.SqlDbType.UniqueIdentifier, 16, "XslID")});
            // 
            // getByXslIDAdapter
            // 
            this.getByXslIDAdapter.SelectCommand = this.sqlSelectCommand4;
            this.getByXslIDAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // sqlSelectCommand5
            // 
            this.sqlSelectCommand5.CommandText = resources.GetString("sqlSelectCommand5.CommandText");
            this.sqlSelectCommand5.Connection = this.sqlConnection1;
            this.sqlSelectCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@categoryId", System.Data.SqlDbType.UniqueIdentifier, 16, "eDocumentTemplateCategoryID"),
            new System.Data.SqlClient.SqlParameter("@consumerId", System.Data.SqlDbType.UniqueIdentifier, 16, "UploadedByConsumerID")});
            // 
            // getTemplatesNotInCategoryAdapter
            // 
            this.getTemplatesNotInCategoryAdapter.SelectCommand = this.sqlSelectCommand5;
            this.getTemplatesNotInCategoryAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateCategoryID", "eDocumentTemplateCategoryID"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // getTemplateByFormId
            // 
            this.getTemplateByFormId.SelectCommand = this.sqlCommand1;
            this.getTemplateByFormId.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = resources.GetString("sqlCommand1.CommandText");
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@formId", System.Data.SqlDbType.VarChar, 200, "FormID")});
            // 
            // getTemplateByShortName
            // 
            this.getTemplateByShortName.SelectCommand = this.sqlCommand2;
            this.getTemplateByShortName.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures")})});
            this.getTemplateByShortName.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqlDataAdapter1_RowUpdated);
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = resources.GetString("sqlCommand2.CommandText");
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@ShortName", System.Data.SqlDbType.VarChar, 200, "ShortName")});
            // 
            // getTemplateByProcessIdAdapter
            // 
            this.getTemplateByProcessIdAdapter.SelectCommand = this.sqlCommand3;
            this.getTemplateByProcessIdAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("ProcessID", "ProcessID"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = resources.GetString("sqlCommand3.CommandText");
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@processID", System.Data.SqlDbType.UniqueIdentifier, 16, "ProcessID")});
            // 
            // getByParentTemplateIdAdapter
            // 
            this.getByParentTemplateIdAdapter.SelectCommand = this.sqlCommand4;
            this.getByParentTemplateIdAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures")})});
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = resources.GetString("sqlCommand4.CommandText");
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@parentTemplateId", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentTemplateId")});
            // 
            // getByParentTemplateIdAndDeviceAdapter
            // 
            this.getByParentTemplateIdAndDeviceAdapter.SelectCommand = this.sqlCommand5;
            this.getByParentTemplateIdAndDeviceAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "eDocumentTemplate", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("eDocumentTemplateID", "eDocumentTemplateID"),
                        new System.Data.Common.DataColumnMapping("CreatedOn", "CreatedOn"),
                        new System.Data.Common.DataColumnMapping("CurrentEDocumentTemplateVersionID", "CurrentEDocumentTemplateVersionID"),
                        new System.Data.Common.DataColumnMapping("UploadedByConsumerID", "UploadedByConsumerID"),
                        new System.Data.Common.DataColumnMapping("IsPrefillEnabled", "IsPrefillEnabled"),
                        new System.Data.Common.DataColumnMapping("Comment", "Comment"),
                        new System.Data.Common.DataColumnMapping("SignMode", "SignMode"),
                        new System.Data.Common.DataColumnMapping("SignObject", "SignObject"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("IsPublished", "IsPublished"),
                        new System.Data.Common.DataColumnMapping("ForwardValidationMode", "ForwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("BackwardValidationMode", "BackwardValidationMode"),
                        new System.Data.Common.DataColumnMapping("ShortName", "ShortName"),
                        new System.Data.Common.DataColumnMapping("TemplateRepositoryUrl", "TemplateRepositoryUrl"),
                        new System.Data.Common.DataColumnMapping("FormID", "FormID"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFResponse", "FriendlyPDFResponse"),
                        new System.Data.Common.DataColumnMapping("FriendlyPDFPrint", "FriendlyPDFPrint"),
                        new System.Data.Common.DataColumnMapping("InstanceName", "InstanceName"),
                        new System.Data.Common.DataColumnMapping("IsDeleted", "IsDeleted"),
                        new System.Data.Common.DataColumnMapping("SecurityLevel", "SecurityLevel"),
                        new System.Data.Common.DataColumnMapping("UpdateSavedToCurrentVersion", "UpdateSavedToCurrentVersion"),
                        new System.Data.Common.DataColumnMapping("ParentTemplateId", "ParentTemplateId"),
                        new System.Data.Common.DataColumnMapping("DeviceId", "DeviceId"),
                        new System.Data.Common.DataColumnMapping("DefaultCulture", "DefaultCulture"),
                        new System.Data.Common.DataColumnMapping("AvailableCultures", "AvailableCultures")})});
            // 
            // sqlCommand5
            // 
            this.sqlCommand5.CommandText = resources.GetString("sqlCommand5.CommandText");
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@parentTemplateId", System.Data.SqlDbType.UniqueIdentifier, 16, "ParentTemplateId"),
            new System.Data.SqlClient.SqlParameter("@deviceId", System.Data.SqlDbType.UniqueIdentifier, 16, "DeviceId")});
        }

        public void Update(eDocument.Server.Model.eDocumentDataSet ds) {	
			this.eDocumentTemplateAdapter.Update(ds);
		}
		
		public eDocument.Server.Model.eDocumentDataSet Get(System.Guid consumerID) {
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.getEDocumentTemplateByConsumerID.SelectCommand.Parameters["@consumerID"].Value = ((System.Guid)(consumerID));
			this.getEDocumentTemplateByConsumerID.Fill(ds);
			return ds;
		}
		
		public eDocument.Server.Model.eDocumentDataSet GetAll() {
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.eDocumentTemplateAdapter.Fill(ds);
			return ds;
		}
		
		public eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateRow GetByEDocumentTemplateID(System.Guid eDocumentTemplateID) {
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			eDocument.Server.Model.eDocumentDataSet.eDocumentTemplateRow eFormTemplate = null;
			this.getEDocumentTemplateByEDocumentTemplateID.SelectCommand.Parameters["@eDocumentTemplateID"].Value = ((System.Guid)(eDocumentTemplateID));
			this.getEDocumentTemplateByEDocumentTemplateID.Fill(ds);
			if (ds.eDocumentTemplate.Count != 0) {
				eFormTemplate = ds.eDocumentTemplate[0];
			}
			return eFormTemplate;
		}
		
		public eDocument.Server.Model.eDocumentDataSet GetByXslID(System.Guid xslID) {
			eDocument.Server.Model.eDocumentDataSet ds = new eDocument.Server.Model.eDocumentDataSet();
			ds.EnforceConstraints = false;
			this.getByXslIDAdapter.SelectCommand.Parameters["@xslID"].Value = ((System.Guid)(xslID));
			this.getByXslIDAdapter.Fill(ds);
			return ds;
		}
		
		public eDocument.Server.Model.eDocumentDataSet GetPublishedTemplatesNotInCategory(Guid consumerId, Guid categoryId)
		{
			var ds = new eDocument.Server.Model.eDocumentDataSet { EnforceConstraints = false };
			getTemplatesNotInCategoryAdapter.TableMappings.Clear();
			getTemplatesNotInCategoryAdapter.TableMappings.Add("Table", "PublishedEDocumentTemplate");
			getTemplatesNotInCategoryAdapter.SelectCommand.Parameters["@categoryId"].Value = categoryId;
			getTemplatesNotInCategoryAdapter.SelectCommand.Parameters["@consumerId"].Value = consumerId;
			getTemplatesNotInCategoryAdapter.Fill(ds);
			return ds;
		}

	    public eDocumentDataSet.eDocumentTemplateRow GetByFormId(string formId)
	    {
	        var ds = new eDocumentDataSet {EnforceConstraints = false};
	        getTemplateByFormId.SelectCommand.Parameters["@formId"].Value = formId;
	        getTemplateByFormId.Fill(ds);
	        return ds.eDocumentTemplate.Count != 0 ? ds.eDocumentTemplate[0] : null;
	    }

	    public eDocumentDataSet.eDocumentTemplateRow GetByShortName(string shortName)
	    {
	        var ds = new eDocumentDataSet {EnforceConstraints = false};
	        getTemplateByShortName.SelectCommand.Parameters["@ShortName"].Value = shortName;
	        getTemplateByShortName.Fill(ds);
	        return ds.eDocumentTemplate.Count != 0 ? ds.eDocumentTemplate[0] : null;
	    }

	    private void sqlDataAdapter1_RowUpdated(object sender, System.Data.SqlClient.SqlRowUpdatedEventArgs e)
	    {

	    }

	    public eDocumentDataSet GetByProcessID(Guid processId)
	    {
	        var ds = new eDocumentDataSet {EnforceConstraints = false};
	        getTemplateByProcessIdAdapter.SelectCommand.Parameters["@processId"].Value = processId;
	        getTemplateByProcessIdAdapter.Fill((ds));
	        return ds;
	    }

        public eDocumentDataSet.eDocumentTemplateDataTable GetByParentTemplateId(Guid parentTemplateId)
        {
            var ds = new eDocumentDataSet { EnforceConstraints = false };
            getByParentTemplateIdAdapter.SelectCommand.Parameters["@parentTemplateId"].Value = parentTemplateId;
            getByParentTemplateIdAdapter.Fill((ds));
            return ds.eDocumentTemplate;
        }
        public eDocumentDataSet.eDocumentTemplateDataTable GetByParentTemplateIdAndDevice(Guid parentTemplateId, Guid deviceId)
        {
            var ds = new eDocumentDataSet { EnforceConstraints = false };
            getByParentTemplateIdAndDeviceAdapter.SelectCommand.Parameters["@parentTemplateId"].Value = parentTemplateId;
            getByParentTemplateIdAndDeviceAdapter.SelectCommand.Parameters["@deviceId"].Value = deviceId;
            getByParentTemplateIdAndDeviceAdapter.Fill((ds));
            return ds.eDocumentTemplate;
        }
    }
}
