namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class InstanceOnBundle_Log : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.InstanceOnBundles", "Log", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.InstanceOnBundles", "Log");
        }
    }
}
