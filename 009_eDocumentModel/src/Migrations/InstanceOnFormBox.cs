/*
 * Entity Framework migration that creates a link table tying instances to form boxes with an
 * ordering number, and drops it again on rollback.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class InstanceOnFormBox : DbMigration
    {
        public override void Up()
        {
            // The key runs InstanceId then FormBoxId, the reverse of the column order, so an
            // instance appears at most once per form box.
            CreateTable(
                "dbo.InstanceOnFormBoxes",
                c => new
                    {
                        FormBoxId = c.Guid(nullable: false),
                        InstanceId = c.Guid(nullable: false),
                        Sequence = c.Int(nullable: false),
                    })
                .PrimaryKey(t => new { t.InstanceId, t.FormBoxId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.InstanceOnFormBoxes");
        }
    }
}
