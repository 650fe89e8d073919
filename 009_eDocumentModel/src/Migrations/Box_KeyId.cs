namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Box_KeyId : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.FormBoxes", "KeyId", c => c.Guid(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FormBoxes", "KeyId");
        }
    }
}
