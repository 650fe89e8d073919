/*
 * Empty Entity Framework migration: Up and Down make no change to the database schema.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class abortedExecutedProcessColumnMapping : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
