namespace eDocument.Model.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FORMSDEV15_hideQR : DbMigration, IMigrationMetadata {
        public override void Up() {
            this.AddColumn("dbo.AdminUsers", "TwoFactorSetupCompleted", c => c.Boolean(nullable: false));
        }
        
        public override void Down() {
            this.DropColumn("dbo.AdminUsers", "TwoFactorSetupCompleted");
        }
        
        string IMigrationMetadata.Id {
            get { return "202411131034016_FORMSDEV-15_hideQR"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(FORMSDEV15_hideQR));
    }
}
