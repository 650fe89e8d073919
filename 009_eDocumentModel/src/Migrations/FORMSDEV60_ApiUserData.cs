namespace eDocument.Model.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FORMSDEV60_ApiUserData : DbMigration, IMigrationMetadata {
        public override void Up() {
            AddColumn("dbo.RefreshToken", "ApiUserData", c => c.String());
        }
        
        public override void Down() {
            DropColumn("dbo.RefreshToken", "ApiUserData");
        }
        
        string IMigrationMetadata.Id {
            get { return "202501141325237_FORMSDEV-60_ApiUserData"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(FORMSDEV60_ApiUserData));
    }
}
