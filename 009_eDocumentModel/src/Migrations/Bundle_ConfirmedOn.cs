namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Bundle_ConfirmedOn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Bundles", "ConfirmedOn", c => c.DateTime(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Bundles", "ConfirmedOn");
        }
    }
}
