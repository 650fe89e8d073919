/*
 * Up and Down do nothing to the database; applying it just stores the current model snapshot as
 * history.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2262_processOnTemplateRemovedFromPriroroContext_ignoreChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
