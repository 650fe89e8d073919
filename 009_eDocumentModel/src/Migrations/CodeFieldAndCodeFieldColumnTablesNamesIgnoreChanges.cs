/*
 * Changes no schema; applying it only records the model snapshot that later migrations are diffed
 * against.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class CodeFieldAndCodeFieldColumnTablesNamesIgnoreChanges : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
