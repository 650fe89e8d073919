/*
 * Migration step whose Up and Down are both empty, so it changes no schema either way.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class flowrule_moreExistingProps : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
