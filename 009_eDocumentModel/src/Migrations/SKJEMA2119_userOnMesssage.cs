/*
 * Replaces the thread-level unread flag with a per-recipient read flag for each message; Down
 * restores the old column and drops the new table.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2119_userOnMesssage : DbMigration
    {
        public override void Up()
        {
            // Each row links one recipient to one message; deleting a message cascade-deletes its
            // rows, and the index serves lookups by MessageId.
            CreateTable(
                "dbo.UserOnMessage",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        MessageId = c.Guid(nullable: false),
                        RecipientId = c.Guid(nullable: false),
                        WasReadByRecipient = c.Boolean(nullable: false)
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.Message", t => t.MessageId, cascadeDelete: true)
                .Index(t => t.MessageId);
            
            // Dropping the column discards its stored values, and Down re-adds it without that
            // data.
            DropColumn("dbo.UserOnMessageThread", "HasUnreadMessages");
        }
        
        public override void Down()
        {
            AddColumn("dbo.UserOnMessageThread", "HasUnreadMessages", c => c.Boolean(nullable: false));
            // The foreign key and index are removed before the table, the reverse of the order Up
            // created them in.
            DropForeignKey("dbo.UserOnMessage", "MessageId", "dbo.Message");
            DropIndex("dbo.UserOnMessage", new[] { "MessageId" });
            DropTable("dbo.UserOnMessage");
        }
    }
}
