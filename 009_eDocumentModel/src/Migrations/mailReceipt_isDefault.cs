/*
 * Adds a non-null IsDefault flag to dbo.MailReceipts, and Down drops it.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class mailReceipt_isDefault : DbMigration
    {
        public override void Up()
        {
            // The false default fills the column for rows that already exist.
            AddColumn("dbo.MailReceipts", "IsDefault", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.MailReceipts", "IsDefault");
        }
    }
}
