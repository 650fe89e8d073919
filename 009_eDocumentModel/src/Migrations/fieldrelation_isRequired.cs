using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;


namespace eDocument.Model.Migrations
{
    
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class fieldrelation_isRequired : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(fieldrelation_isRequired));
        
        string IMigrationMetadata.Id
        {
            get { return "202004011825026_fieldrelation_isRequired"; }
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
            AddColumn("dbo.FieldRelation", "IsRequired", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.FieldRelation", "IsRequired");
        }
    }
}
