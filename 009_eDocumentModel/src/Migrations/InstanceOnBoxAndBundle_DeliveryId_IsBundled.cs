namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InstanceOnBoxAndBundle_DeliveryId_IsBundled : DbMigration
    {
        public override void Up()
        {
            DropPrimaryKey("dbo.InstanceOnFormBoxes");
            AddColumn("dbo.InstanceOnBundles", "DeliveryId", c => c.Guid(nullable: false));
            AddColumn("dbo.InstanceOnFormBoxes", "DeliveryId", c => c.Guid(nullable: false));
            Sql("UPDATE dbo.InstanceOnFormBoxes SET DeliveryId = NEWID()");
            AddColumn("dbo.InstanceOnFormBoxes", "IsBundled", c => c.Boolean(nullable: false));
            AddColumn("dbo.VapourClients", "ConnectedClientInfo", c => c.String());
            AddPrimaryKey("dbo.InstanceOnFormBoxes", "DeliveryId");
            CreateIndex("dbo.InstanceOnFormBoxes", new[] { "InstanceId", "FormBoxId" }, name: "InstanceId_FormBoxId");
        }
        
        public override void Down()
        {
            DropIndex("dbo.InstanceOnFormBoxes", "InstanceId_FormBoxId");
            DropPrimaryKey("dbo.InstanceOnFormBoxes");
            DropColumn("dbo.VapourClients", "ConnectedClientInfo");
            DropColumn("dbo.InstanceOnFormBoxes", "IsBundled");
            DropColumn("dbo.InstanceOnFormBoxes", "DeliveryId");
            DropColumn("dbo.InstanceOnBundles", "DeliveryId");
            AddPrimaryKey("dbo.InstanceOnFormBoxes", new[] { "InstanceId", "FormBoxId" });
        }
    }
}
