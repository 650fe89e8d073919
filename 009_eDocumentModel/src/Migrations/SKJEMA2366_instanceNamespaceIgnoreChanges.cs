/*
 * Migration step with empty Up and Down, so applying it changes no schema.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2366_instanceNamespaceIgnoreChanges : DbMigration
    {
        public override void Up() {
        }
        
        public override void Down() {
        }
    }
}
