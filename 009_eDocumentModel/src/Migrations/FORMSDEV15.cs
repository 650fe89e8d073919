namespace eDocument.Model.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FORMSDEV15 : DbMigration, IMigrationMetadata {
        public override void Up() {
            this.AddColumn("dbo.AdminUsers", "IsTwoFactorEnabled", c => c.Boolean(nullable: false));
            this.AddColumn("dbo.AdminUsers", "TwoFactorSecretKey", c => c.String());
            this.AddColumn("dbo.AdminUsers", "TwoFactorRecoveryCodes", c => c.String());
        }
        
        public override void Down() {
            this.DropColumn("dbo.AdminUsers", "TwoFactorRecoveryCodes");
            this.DropColumn("dbo.AdminUsers", "TwoFactorSecretKey");
            this.DropColumn("dbo.AdminUsers", "IsTwoFactorEnabled");
        }
        
        string IMigrationMetadata.Id {
            get { return "202411121239063_FORMSDEV-15"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(FORMSDEV15));
    }
}
