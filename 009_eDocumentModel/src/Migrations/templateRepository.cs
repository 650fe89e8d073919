/*
 * An empty migration: applying or reverting it changes no schema, only the migration history.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class templateRepository : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
