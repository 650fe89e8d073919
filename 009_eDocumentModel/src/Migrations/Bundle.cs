namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Bundle : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.Bundles",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CreatedOn = c.DateTime(nullable: false),
                        Name = c.String(),
                        Description = c.String(),
                        CreatedBy = c.Guid(nullable: false),
                        DestinationSystemId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.InstanceOnBundles",
                c => new
                    {
                        InstanceId = c.Guid(nullable: false),
                        BundleId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.InstanceId, t.BundleId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.InstanceOnBundles");
            DropTable("dbo.Bundles");
        }
    }
}
