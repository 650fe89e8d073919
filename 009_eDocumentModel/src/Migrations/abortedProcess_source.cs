/*
 * Up and Down are both empty, so this migration changes no schema.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class abortedProcess_source : DbMigration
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
