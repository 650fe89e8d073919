/*
 * Moves the InstanceTokens primary key from InstanceId to Token; Down moves it back.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2659_instanceToken_changeKey : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.InstanceTokens");
            AddPrimaryKey("dbo.InstanceTokens", "Token");
        }
        
        public override void Down()
        {
            // Reverting fails if two rows share an InstanceId, because the restored key must be
            // unique.
            DropPrimaryKey("dbo.InstanceTokens");
            AddPrimaryKey("dbo.InstanceTokens", "InstanceId");
        }
    }
}
