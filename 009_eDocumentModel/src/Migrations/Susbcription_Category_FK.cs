/*
 * A migration step whose Up and Down are empty, so it changes no schema either way.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class Susbcription_Category_FK : DbMigration
    {
        public override void Up()
        {
        }
        
        public override void Down()
        {
        }
    }
}
