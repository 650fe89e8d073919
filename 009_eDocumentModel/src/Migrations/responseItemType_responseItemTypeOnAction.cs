using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;


namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class responseItemType_responseItemTypeOnAction : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(responseItemType_responseItemTypeOnAction));
        
        string IMigrationMetadata.Id
        {
            get { return "201905151938025_responseItemType_responseItemTypeOnAction"; }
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
