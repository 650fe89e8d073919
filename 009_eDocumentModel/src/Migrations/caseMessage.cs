/*
 * Creates the dbo.CaseMessages table on Up and drops it on Down. Id is the primary key. CaseId,
 * TimeStamp and IsRead are required, while FromId may be null. No foreign keys or indexes are
 * declared.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class caseMessage : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.CaseMessages",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        TimeStamp = c.DateTime(nullable: false),
                        CaseId = c.Guid(nullable: false),
                        FromId = c.Guid(),
                        IsRead = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.CaseMessages");
        }
    }
}
