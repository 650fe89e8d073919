namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class submitUser_uniqueUsername : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(submitUser_uniqueUsername));
        
        string IMigrationMetadata.Id
        {
            get { return "201811011954533_submitUser_uniqueUsername"; }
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
            CreateIndex("dbo.SubmitUser", "Username");
        }
        
        public override void Down()
        {
            DropIndex("dbo.SubmitUser", new[] { "Username" });
        }
    }
}
