/*
 * Up and Down are empty, so applying or reverting this changes no schema, only the migration
 * history.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class template_existingColumns : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
