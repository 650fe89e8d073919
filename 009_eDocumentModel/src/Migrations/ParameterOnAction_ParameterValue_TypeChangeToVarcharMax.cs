/*
 * Switches dbo.ParameterOnAction.ParameterValue between Unicode and non-Unicode text; with no
 * maximum length given, SQL Server maps these to varchar(max) and nvarchar(max).
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class ParameterOnAction_ParameterValue_TypeChangeToVarcharMax : DbMigration
    {
        public override void Up()
        {
            // Converting to varchar can alter characters that fall outside the column's code page.
            AlterColumn("dbo.ParameterOnAction", "ParameterValue", c => c.String(unicode: false));
        }
        
        public override void Down()
        {
            AlterColumn("dbo.ParameterOnAction", "ParameterValue", c => c.String());
        }
    }
}
