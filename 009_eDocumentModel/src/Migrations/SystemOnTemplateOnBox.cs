namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class SystemOnTemplateOnBox : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SystemOnTemplateOnBox));
        
        string IMigrationMetadata.Id
        {
            get { return "201803231055520_SystemOnTemplateOnBox"; }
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
            CreateTable(
                "dbo.DestinationSystemOnTemplateOnBoxes",
                c => new
                    {
                        TemplateId = c.Guid(nullable: false),
                        FormBoxId = c.Guid(nullable: false),
                        DestinationSystemId = c.Guid(nullable: false),
                        XPath = c.String(),
                    })
                .PrimaryKey(t => new { t.TemplateId, t.FormBoxId, t.DestinationSystemId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.DestinationSystemOnTemplateOnBoxes");
        }
    }
}
