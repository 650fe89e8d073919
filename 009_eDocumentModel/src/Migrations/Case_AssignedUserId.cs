/*
 * Replaces the nullable Guid column AssignedUser on dbo.Cases with AssignedUserId, and Down
 * reverses the swap.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Case_AssignedUserId : DbMigration
    {
        public override void Up()
        {
            // The new column is added before the old one is dropped, and no values are copied
            // between them.
            AddColumn("dbo.Cases", "AssignedUserId", c => c.Guid());
            DropColumn("dbo.Cases", "AssignedUser");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Cases", "AssignedUser", c => c.Guid());
            DropColumn("dbo.Cases", "AssignedUserId");
        }
    }
}
