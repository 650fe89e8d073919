using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;


namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class instance_encryptionKeyId_fix : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(instance_encryptionKeyId_fix));
        
        string IMigrationMetadata.Id
        {
            get { return "202004032124349_instance_encryptionKeyId_fix"; }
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
