/*
 * Up and Down contain no operations, so running this migration in either direction alters no
 * schema.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class subscription_destinationSystemNullable : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
