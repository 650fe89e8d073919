/*
 * Adds a non-nullable IsDeleted flag to Consumer, and Down removes it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_isDeleted : DbMigration
    {
        public override void Up()
        {
            // The false default gives existing Consumer rows a value, which the non-null column
            // needs.
            AddColumn("dbo.Consumer", "IsDeleted", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsDeleted");
        }
    }
}
