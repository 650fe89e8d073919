namespace eDocument.Model.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class FORMSDEV60_RefreshToken : DbMigration, IMigrationMetadata {
        public override void Up() {
            CreateTable(
                "dbo.RefreshToken",
                c => new {
                    UserId = c.String(nullable: false, maxLength: 128),
                    RefreshToken = c.String(nullable: false),
                    CreatedAt = c.DateTime(nullable: false),
                    ExpiredAt = c.DateTime(nullable: false),
                })
                .PrimaryKey(t => t.UserId);
            
        }
        
        public override void Down() {
            DropTable("dbo.RefreshToken");
        }
        
        string IMigrationMetadata.Id {
            get { return "202412021241261_FORMSDEV-60_RefreshToken"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
        
        private readonly ResourceManager Resources = new ResourceManager(typeof(FORMSDEV60_RefreshToken));
    }
}
