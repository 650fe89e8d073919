/*
 * Adds a non-nullable IsPrivate flag to dbo.Consumer and removes it on downgrade.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_isPrivate : DbMigration
    {
        public override void Up()
        {
            // Unlike the flags in customer_needsVerification, this column is given no explicit
            // default value.
            AddColumn("dbo.Consumer", "IsPrivate", c => c.Boolean(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "IsPrivate");
        }
    }
}
