namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class User_ResetPassword : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(User_ResetPassword));
        
        string IMigrationMetadata.Id
        {
            get { return "201808141600437_User_ResetPassword"; }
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
            AddColumn("dbo.AdminUsers", "PasswordReset", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "PasswordReset");
        }
    }
}
