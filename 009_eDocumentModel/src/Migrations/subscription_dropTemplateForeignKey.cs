/*
 * Drops the named foreign key from Subscription to eDocumentTemplate. Down recreates it under the
 * same name without cascading delete.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class subscription_dropTemplateForeignKey : DbMigration
    {
        public override void Up()
        {
            // The key is dropped by its constraint name, not by table and column.
            DropForeignKey("Subscription", "FK_Subscription_eDocumentTemplate");
        }
        
        public override void Down()
        {
            AddForeignKey("Subscription", "eDocumentTemplateID", "eDocumentTemplate", "eDocumentTemplateID", name: "FK_Subscription_eDocumentTemplate");
        }
    }
}
