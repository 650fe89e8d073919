/*
 * Makes the Username index on SubmitUser unique, and Down turns it back into a non-unique index.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class submitUser_uniqueUsername1 : DbMigration
    {
        public override void Up()
        {
            // Both indexes get the same default name from the column, so the old one must be
            // dropped first.
            DropIndex("dbo.SubmitUser", new[] { "Username" });
            // This fails if two rows already share a Username.
            CreateIndex("dbo.SubmitUser", "Username", unique: true);
        }
        
        public override void Down()
        {
            DropIndex("dbo.SubmitUser", new[] { "Username" });
            CreateIndex("dbo.SubmitUser", "Username");
        }
    }
}
