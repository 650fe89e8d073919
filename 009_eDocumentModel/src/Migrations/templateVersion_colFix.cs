using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;


namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class templateVersion_colFix : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(templateVersion_colFix));
        
        string IMigrationMetadata.Id
        {
            get { return "201906102014186_templateVersion_colFix"; }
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
        }
        
        public override void Down()
        {
        }
    }
}
