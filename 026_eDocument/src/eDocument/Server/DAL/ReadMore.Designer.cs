#pragma warning disable 1591

namespace eDocument.Server.DAL {
    
    public class ReadMore : global::System.ComponentModel.Component {
        private global::System.Data.SqlClient.SqlDataAdapter readMoreAdapter;
        
        private global::System.Data.SqlClient.SqlConnection connection;
        
        private global::System.Data.SqlClient.SqlDataAdapter getReadMoreByCreatedByConsumerIDAdapter;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        
        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand2;

        private global::System.Data.SqlClient.SqlDataAdapter getReadMoreByReadMoreIDAdapter;

        private global::System.Data.SqlClient.SqlCommand sqlSelectCommand3;
        
        private global::System.ComponentModel.Container components = null;

        public ReadMore(global::System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        
        public ReadMore() {
            this.InitializeComponent();
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
        }
        
        protected override void Dispose(bool disposing) {
            if ((disposing && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            this.readMoreAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.connection = new global::System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new global::System.Data.SqlClient.SqlCommand();
            this.getReadMoreByCreatedByConsumerIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand2 = new global::System.Data.SqlClient.SqlCommand();
            this.getReadMoreByReadMoreIDAdapter = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand3 = new global::System.Data.SqlClient.SqlCommand();
            // 
            // readMoreAdapter
            // 
            this.readMoreAdapter.DeleteCommand = this.sqlDeleteCommand1;
            this.readMoreAdapter.InsertCommand = this.sqlInsertCommand1;
            this.readMoreAdapter.SelectCommand = this.sqlSelectCommand1;
            this.readMoreAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ReadMore", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                                new global::System.Data.Common.DataColumnMapping("Caption", "Caption"),
                                new global::System.Data.Common.DataColumnMapping("ImageUrl", "ImageUrl"),
                                new global::System.Data.Common.DataColumnMapping("HrefTarget", "HrefTarget"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowName", "JavaScriptWindowName"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowWidth", "JavaScriptWindowWidth"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowHeight", "JavaScriptWindowHeight"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromLeft", "JavaScriptWindowPositionFromLeft"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromTop", "JavaScriptWindowPositionFromTop"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptResizableWindow", "JavaScriptResizableWindow"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowScrollBars", "JavaScriptShowScrollBars"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowFileMenuBar", "JavaScriptShowFileMenuBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowToolBar", "JavaScriptShowToolBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowAddressBar", "JavaScriptShowAddressBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowLinkBar", "JavaScriptShowLinkBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowStatusBar", "JavaScriptShowStatusBar"),
                                new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ReadMoreItemMode", "ReadMoreItemMode"),
                                new global::System.Data.Common.DataColumnMapping("Url", "Url")})});
            this.readMoreAdapter.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "[ReadMore_Delete]";
            this.sqlDeleteCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.connection;
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Caption", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "Caption", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreatedByConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_HrefTarget", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "HrefTarget", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImageUrl", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImageUrl", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptResizableWindow", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptResizableWindow", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowAddressBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowAddressBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowFileMenuBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowFileMenuBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowLinkBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowLinkBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowScrollBars", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowScrollBars", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowStatusBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowStatusBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowToolBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowToolBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowHeight", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowHeight", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowName", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowName", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowPositionFromLeft", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowPositionFromLeft", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowPositionFromTop", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowPositionFromTop", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowWidth", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowWidth", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreItemMode", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreItemMode", global::System.Data.DataRowVersion.Original, null));
            this.sqlDeleteCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Url", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "Url", global::System.Data.DataRowVersion.Original, null));
            // 
            // connection
            // 
            this.connection.ConnectionString = Common.ConfigurationSettings.Instance.DatabaseConnectionString;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "[ReadMore_Insert]";
            this.sqlInsertCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.connection;
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Caption", global::System.Data.SqlDbType.VarChar, 400, "Caption"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImageUrl", global::System.Data.SqlDbType.VarChar, 400, "ImageUrl"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@HrefTarget", global::System.Data.SqlDbType.VarChar, 400, "HrefTarget"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowName", global::System.Data.SqlDbType.VarChar, 400, "JavaScriptWindowName"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowWidth", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowWidth"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowHeight", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowHeight"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowPositionFromLeft", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowPositionFromLeft"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowPositionFromTop", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowPositionFromTop"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptResizableWindow", global::System.Data.SqlDbType.Bit, 1, "JavaScriptResizableWindow"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowScrollBars", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowScrollBars"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowFileMenuBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowFileMenuBar"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowToolBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowToolBar"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowAddressBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowAddressBar"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowLinkBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowLinkBar"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowStatusBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowStatusBar"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreItemMode", global::System.Data.SqlDbType.Int, 4, "ReadMoreItemMode"));
            this.sqlInsertCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Url", global::System.Data.SqlDbType.VarChar, 400, "Url"));
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "[ReadMore_Select]";
            this.sqlSelectCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.connection;
            this.sqlSelectCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "[ReadMore_Update]";
            this.sqlUpdateCommand1.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.connection;
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Caption", global::System.Data.SqlDbType.VarChar, 400, "Caption"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ImageUrl", global::System.Data.SqlDbType.VarChar, 400, "ImageUrl"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@HrefTarget", global::System.Data.SqlDbType.VarChar, 400, "HrefTarget"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowName", global::System.Data.SqlDbType.VarChar, 400, "JavaScriptWindowName"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowWidth", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowWidth"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowHeight", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowHeight"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowPositionFromLeft", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowPositionFromLeft"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptWindowPositionFromTop", global::System.Data.SqlDbType.Int, 4, "JavaScriptWindowPositionFromTop"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptResizableWindow", global::System.Data.SqlDbType.Bit, 1, "JavaScriptResizableWindow"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowScrollBars", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowScrollBars"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowFileMenuBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowFileMenuBar"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowToolBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowToolBar"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowAddressBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowAddressBar"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowLinkBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowLinkBar"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@JavaScriptShowStatusBar", global::System.Data.SqlDbType.Bit, 1, "JavaScriptShowStatusBar"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@ReadMoreItemMode", global::System.Data.SqlDbType.Int, 4, "ReadMoreItemMode"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Url", global::System.Data.SqlDbType.VarChar, 400, "Url"));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Caption", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "Caption", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_CreatedByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreatedByConsumerID", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_HrefTarget", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "HrefTarget", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ImageUrl", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "ImageUrl", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptResizableWindow", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptResizableWindow", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowAddressBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowAddressBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowFileMenuBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowFileMenuBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowLinkBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowLinkBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowScrollBars", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowScrollBars", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowStatusBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowStatusBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptShowToolBar", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptShowToolBar", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowHeight", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowHeight", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowName", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowName", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowPositionFromLeft", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowPositionFromLeft", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowPositionFromTop", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowPositionFromTop", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_JavaScriptWindowWidth", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "JavaScriptWindowWidth", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_ReadMoreItemMode", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReadMoreItemMode", global::System.Data.DataRowVersion.Original, null));
            this.sqlUpdateCommand1.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Original_Url", global::System.Data.SqlDbType.VarChar, 400, global::System.Data.ParameterDirection.Input, false, 0, 0, "Url", global::System.Data.DataRowVersion.Original, null));
            // 
            // getReadMoreByCreatedByConsumerIDAdapter
            // 
            this.getReadMoreByCreatedByConsumerIDAdapter.SelectCommand = this.sqlSelectCommand2;
            this.getReadMoreByCreatedByConsumerIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ReadMore", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                                new global::System.Data.Common.DataColumnMapping("Caption", "Caption"),
                                new global::System.Data.Common.DataColumnMapping("ImageUrl", "ImageUrl"),
                                new global::System.Data.Common.DataColumnMapping("HrefTarget", "HrefTarget"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowName", "JavaScriptWindowName"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowWidth", "JavaScriptWindowWidth"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowHeight", "JavaScriptWindowHeight"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromLeft", "JavaScriptWindowPositionFromLeft"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromTop", "JavaScriptWindowPositionFromTop"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptResizableWindow", "JavaScriptResizableWindow"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowScrollBars", "JavaScriptShowScrollBars"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowFileMenuBar", "JavaScriptShowFileMenuBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowToolBar", "JavaScriptShowToolBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowAddressBar", "JavaScriptShowAddressBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowLinkBar", "JavaScriptShowLinkBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowStatusBar", "JavaScriptShowStatusBar"),
                                new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ReadMoreItemMode", "ReadMoreItemMode"),
                                new global::System.Data.Common.DataColumnMapping("Url", "Url")})});
            // 
            // sqlSelectCommand2
            // 
            this.sqlSelectCommand2.CommandText = "[ReadMore_GetByCreatedByConsumerID]";
            this.sqlSelectCommand2.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand2.Connection = this.connection;
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand2.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@createdByConsumerID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "CreatedByConsumerID"));
            // 
            // getReadMoreByReadMoreIDAdapter
            // 
            this.getReadMoreByReadMoreIDAdapter.SelectCommand = this.sqlSelectCommand3;
            this.getReadMoreByReadMoreIDAdapter.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                        new global::System.Data.Common.DataTableMapping("Table", "ReadMore", new global::System.Data.Common.DataColumnMapping[] {
                                new global::System.Data.Common.DataColumnMapping("ReadMoreID", "ReadMoreID"),
                                new global::System.Data.Common.DataColumnMapping("Caption", "Caption"),
                                new global::System.Data.Common.DataColumnMapping("ImageUrl", "ImageUrl"),
                                new global::System.Data.Common.DataColumnMapping("HrefTarget", "HrefTarget"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowName", "JavaScriptWindowName"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowWidth", "JavaScriptWindowWidth"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowHeight", "JavaScriptWindowHeight"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromLeft", "JavaScriptWindowPositionFromLeft"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptWindowPositionFromTop", "JavaScriptWindowPositionFromTop"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptResizableWindow", "JavaScriptResizableWindow"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowScrollBars", "JavaScriptShowScrollBars"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowFileMenuBar", "JavaScriptShowFileMenuBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowToolBar", "JavaScriptShowToolBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowAddressBar", "JavaScriptShowAddressBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowLinkBar", "JavaScriptShowLinkBar"),
                                new global::System.Data.Common.DataColumnMapping("JavaScriptShowStatusBar", "JavaScriptShowStatusBar"),
                                new global::System.Data.Common.DataColumnMapping("CreatedByConsumerID", "CreatedByConsumerID"),
                                new global::System.Data.Common.DataColumnMapping("ReadMoreItemMode", "ReadMoreItemMode"),
                                new global::System.Data.Common.DataColumnMapping("Url", "Url")})});
            // 
            // sqlSelectCommand3
            // 
            this.sqlSelectCommand3.CommandText = "[ReadMore_GetByReadMoreID]";
            this.sqlSelectCommand3.CommandType = global::System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand3.Connection = this.connection;
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@RETURN_VALUE", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", global::System.Data.DataRowVersion.Current, null));
            this.sqlSelectCommand3.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@readMoreID", global::System.Data.SqlDbType.UniqueIdentifier, 16, "ReadMoreID"));
        }
        /// <summary>
        ///Update all changes to the dataste.
        ///</summary>
        public void Update(eDocument.Server.Model.eDocumentDataSet ds) {
            this.readMoreAdapter.Update(ds);
        }
        
        /// <summary>
        ///GetReadMoreByCreatedByConsumerID
        ///</summary>
        public Model.eDocumentDataSet GetByConsumerID(global::System.Guid createdByConsumerID) {
            eDocument.Server.Model.eDocumentDataSet dataTable = new eDocument.Server.Model.eDocumentDataSet();
            dataTable.EnforceConstraints = false;
            this.getReadMoreByCreatedByConsumerIDAdapter.SelectCommand.Parameters["@createdByConsumerID"].Value = ((global::System.Guid)(createdByConsumerID));
            this.getReadMoreByCreatedByConsumerIDAdapter.Fill(dataTable);
            return dataTable;
        }

        public Model.eDocumentDataSet.ReadMoreRow GetByReadMoreID(global::System.Guid readMoreID)
        {
            eDocument.Server.Model.eDocumentDataSet dataTable = new eDocument.Server.Model.eDocumentDataSet();
            dataTable.EnforceConstraints = false;
            Model.eDocumentDataSet.ReadMoreRow readMore = null;

            this.getReadMoreByReadMoreIDAdapter.SelectCommand.Parameters["@readMoreID"].Value = ((global::System.Guid)(readMoreID));
            this.getReadMoreByReadMoreIDAdapter.Fill(dataTable);

            if(dataTable.ReadMore.Count > 0)
            {
                readMore = dataTable.ReadMore[0];
            }

            return readMore;
        }
    }
}

#pragma warning restore 1591
