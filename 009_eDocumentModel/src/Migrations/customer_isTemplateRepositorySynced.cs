/*
 * Adds the non-nullable boolean column IsTemplateSyncCustomer to dbo.Consumer, and Down removes
 * it. The column name differs from the migration's class name.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_isTemplateRepositorySynced : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "IsTemplateSyncCustomer", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsTemplateSyncCustomer");
        }
    }
}
