namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class category_create_customer_fk : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(category_create_customer_fk));
        
        public override void Up()
        {
            CreateIndex("dbo.eDocumentTemplateCategory", "ConsumerID");
            AddForeignKey("dbo.eDocumentTemplateCategory", "ConsumerID", "dbo.Consumer", "ConsumerID", cascadeDelete: true);
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.eDocumentTemplateCategory", "ConsumerID", "dbo.Consumer");
            DropIndex("dbo.eDocumentTemplateCategory", new[] { "ConsumerID" });
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202003281903540_category_create_customer_fk"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
