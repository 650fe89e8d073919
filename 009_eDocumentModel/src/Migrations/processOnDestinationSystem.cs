/*
 * Up and Down are both empty, so this migration alters no schema.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class processOnDestinationSystem : DbMigration
    {
        /// <summary>
        /// Applying it still records the migration Id in the history.
        /// </summary>
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
