/*
 * Empty migration: running it alters no tables and only records the model snapshot for later
 * diffs.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2262_processOnTemplateAddedToPriroroContext_ignoreChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
