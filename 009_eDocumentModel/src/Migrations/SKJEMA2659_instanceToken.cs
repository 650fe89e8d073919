/*
 * Creates a table holding a token and a timestamp for an instance; Down drops the table and all
 * its rows.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2659_instanceToken : DbMigration
    {
        public override void Up()
        {
            // Keying on InstanceId allows only one row per instance;
            // SKJEMA2659_instanceToken_changeKey later moves the key to Token.
            CreateTable(
                "dbo.InstanceTokens",
                c => new
                    {
                        InstanceId = c.Guid(nullable: false),
                        Token = c.Guid(nullable: false),
                        TimeStamp = c.DateTime(nullable: false)
                    })
                .PrimaryKey(t => t.InstanceId);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.InstanceTokens");
        }
    }
}
