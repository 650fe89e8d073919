namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class FormBox_KeyId : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FormBox_KeyId));
        
        string IMigrationMetadata.Id
        {
            get { return "201804061910007_FormBox_KeyId"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
        
        public override void Up()
        {
            DropIndex("dbo.AdminUsers", new[] { "Username" });
            AlterColumn("dbo.AdminUsers", "Username", c => c.String(nullable: false, maxLength: 200));
            AlterColumn("dbo.AdminUsers", "Email", c => c.String(nullable: false, maxLength: 400));
            CreateIndex("dbo.AdminUsers", "Username", unique: true);
            CreateIndex("dbo.AdminUsers", "Email", unique: true);
        }
        
        public override void Down()
        {
            DropIndex("dbo.AdminUsers", new[] { "Email" });
            DropIndex("dbo.AdminUsers", new[] { "Username" });
            AlterColumn("dbo.AdminUsers", "Email", c => c.String());
            AlterColumn("dbo.AdminUsers", "Username", c => c.String(maxLength: 200));
            CreateIndex("dbo.AdminUsers", "Username", unique: true);
        }
    }
}
