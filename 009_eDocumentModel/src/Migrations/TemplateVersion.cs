/*
 * Changes no schema; applying it only records its id and model snapshot.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class TemplateVersion : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
