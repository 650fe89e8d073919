namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class category_drop_customer_fk : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(category_drop_customer_fk));
        
        public override void Up()
        {
            DropForeignKey("eDocumentTemplateCategory", "FK_eDocumentTemplateCategory_Consumer");
        }

        public override void Down()
        {
            AddForeignKey("eDocumentTemplateCategory", "ConsumerID", "Consumer", "ConsumerID", cascadeDelete: true, name: "FK_eDocumentTemplateCategory_Consumer");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202003281852030_category_drop_customer_fk"; }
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
