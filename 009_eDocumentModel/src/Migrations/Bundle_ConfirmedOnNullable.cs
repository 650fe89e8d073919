namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Bundle_ConfirmedOnNullable : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Bundles", "ConfirmedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Bundles", "ConfirmedOn", c => c.DateTime(nullable: false));
        }
    }
}
