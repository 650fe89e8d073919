namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class AdminUser_Password_Salt : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AdminUser_Password_Salt));
        
        string IMigrationMetadata.Id
        {
            get { return "201806301912045_AdminUser_Password_Salt"; }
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
            AddColumn("dbo.AdminUsers", "Password", c => c.String());
            AddColumn("dbo.AdminUsers", "Salt", c => c.Binary());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "Salt");
            DropColumn("dbo.AdminUsers", "Password");
        }
    }
}
