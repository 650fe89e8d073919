/*
 * Migration step whose Up and Down leave the database schema unchanged.
 */
namespace eDocument.Model.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class mergeVersjon83intoVersjon8_ignoreChanges : DbMigration {
        public override void Up() {
        }
        
        public override void Down() {
        }
    }
}
