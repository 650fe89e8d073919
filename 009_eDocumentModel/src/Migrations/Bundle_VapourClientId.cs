/*
 * Adds a nullable vapour client id to bundles, so existing rows keep null, and Down removes it
 * again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class Bundle_VapourClientId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Bundles", "VapourClientId", c => c.Guid());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Bundles", "VapourClientId");
        }
    }
}
