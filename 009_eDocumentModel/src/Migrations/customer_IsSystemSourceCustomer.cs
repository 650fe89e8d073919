/*
 * Adds a non-null IsSystemSourceCustomer flag to dbo.Consumer, and Down drops it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_IsSystemSourceCustomer : DbMigration
    {
        public override void Up()
        {
            // The false default gives existing rows a value, which a non-null column needs.
            AddColumn("dbo.Consumer", "IsSystemSourceCustomer", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsSystemSourceCustomer");
        }
    }
}
