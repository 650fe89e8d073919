/*
 * Up and Down are both empty, so this migration changes no tables or columns in either direction.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Consumer_CreatedByConsumerId : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
