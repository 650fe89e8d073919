/*
 * Adds two nullable columns to dbo.Consumer that record which admin user created the row, one as a
 * Guid id and one as an email string. Down removes both columns.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_createdByUser : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "CreatedByAdminUserId", c => c.Guid());
            AddColumn("dbo.Consumer", "CreatedByAdminUserEmail", c => c.String());
        }
        
        public override void Down()
        {
            // The columns are dropped in the reverse order of Up.
            DropColumn("dbo.Consumer", "CreatedByAdminUserEmail");
            DropColumn("dbo.Consumer", "CreatedByAdminUserId");
        }
    }
}
