/*
 * Both Up and Down are empty, so this migration records a step without changing any table.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class subscription_validationMode : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
