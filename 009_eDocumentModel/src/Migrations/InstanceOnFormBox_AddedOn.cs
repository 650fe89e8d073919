namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InstanceOnFormBox_AddedOn : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InstanceOnFormBoxes", "AddedOn", c => c.DateTime(nullable: false));
            DropColumn("dbo.InstanceOnFormBoxes", "Status");
        }
        
        public override void Down()
        {
            AddColumn("dbo.InstanceOnFormBoxes", "Status", c => c.Int(nullable: false));
            DropColumn("dbo.InstanceOnFormBoxes", "AddedOn");
        }
    }
}
