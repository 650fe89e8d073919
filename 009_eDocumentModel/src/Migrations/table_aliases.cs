using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;


namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class table_aliases : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(table_aliases));
        
        string IMigrationMetadata.Id
        {
            get { return "201905161049296_table_aliases"; }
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
