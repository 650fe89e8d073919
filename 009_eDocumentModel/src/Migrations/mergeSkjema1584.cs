/*
 * Empty migration: applying it changes no schema and only stores the current model snapshot.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class mergeSkjema1584 : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
