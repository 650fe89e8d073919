/*
 * Empty migration step: Up and Down apply no schema change.
 */
namespace eDocument.Model.Migrations {
    using System.Data.Entity.Migrations;
    
    public partial class ZENVOLIN186_ignoreChanges : DbMigration {
        public override void Up() {
        }
        
        public override void Down() {
        }
    }
}
