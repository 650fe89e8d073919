/*
 * Caps client and destination-system names at 200 required non-Unicode characters and adds a
 * unique index on each name with its owner id; Down undoes both steps in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Misc_Indeces : DbMigration
    {
        public override void Up()
        {
            // Names are narrowed first because a column of unlimited length cannot be an index
            // key; any existing null name makes this step fail.
            AlterColumn("dbo.DestinationSystem", "Name", c => c.String(nullable: false, maxLength: 200, unicode: false));
            AlterColumn("dbo.VapourClients", "Name", c => c.String(nullable: false, maxLength: 200, unicode: false));
            CreateIndex("dbo.DestinationSystem", new[] { "Name", "ConsumerID" }, unique: true, name: "DestinationSystem_CustomerId_Name");
            CreateIndex("dbo.VapourClients", new[] { "Name", "CustomerId" }, unique: true, name: "VapourClient_CustomerId_Name");
        }
        
        public override void Down()
        {
            // The indexes are dropped before the columns are widened, because an indexed column
            // cannot be altered.
            DropIndex("dbo.VapourClients", "VapourClient_CustomerId_Name");
            DropIndex("dbo.DestinationSystem", "DestinationSystem_CustomerId_Name");
            AlterColumn("dbo.VapourClients", "Name", c => c.String());
            AlterColumn("dbo.DestinationSystem", "Name", c => c.String());
        }
    }
}
