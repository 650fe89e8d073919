/*
 * Empty migration: applying or reverting it changes no schema, only the migration history that
 * Entity Framework keeps.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Consumer_AdditionalModules : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
