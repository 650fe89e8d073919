/*
 * Adds an index on dbo.Cases.InstanceId in Up and removes that same index in Down.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Case_1 : DbMigration
    {
        public override void Up()
        {
            CreateIndex("dbo.Cases", "InstanceId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.Cases", new[] { "InstanceId" });
        }
    }
}
