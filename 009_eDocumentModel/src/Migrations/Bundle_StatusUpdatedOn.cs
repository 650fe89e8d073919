namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Bundle_StatusUpdatedOn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Bundles", "StatusUpdatedOn", c => c.DateTime());
            DropColumn("dbo.Bundles", "ConfirmedOn");
        }
        
        public override void Down()
        {
            AddColumn("dbo.Bundles", "ConfirmedOn", c => c.DateTime());
            DropColumn("dbo.Bundles", "StatusUpdatedOn");
        }
    }
}
