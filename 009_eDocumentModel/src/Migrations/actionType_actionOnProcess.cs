/*
 * A migration with empty Up and Down, so applying or reverting it leaves every table unchanged.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class actionType_actionOnProcess : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
