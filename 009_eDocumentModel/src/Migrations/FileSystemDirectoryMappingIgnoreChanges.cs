/*
 * Up and Down are empty, so applying this only stores the current model snapshot in the migration
 * history.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class FileSystemDirectoryMappingIgnoreChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
