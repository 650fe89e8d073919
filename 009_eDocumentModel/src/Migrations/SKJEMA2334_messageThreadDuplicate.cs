/*
 * Empty migration step: Up and Down apply no schema change, only a history entry.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class SKJEMA2334_messageThreadDuplicate : DbMigration
    {
        public override void Up() {
        }
        
        public override void Down() {
        }
    }
}
