/*
 * Makes no schema change and serves only to record the model state that later migrations compare
 * against.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class MailTablesMappingIgnoreChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
