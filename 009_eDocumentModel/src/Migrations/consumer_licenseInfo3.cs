/*
 * Adds the non-nullable integer column LicenseCurrentInstanceCount to dbo.Consumer in Up and drops
 * it in Down, so reverting discards its values.
 */
namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class consumer_licenseInfo3 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "LicenseCurrentInstanceCount", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "LicenseCurrentInstanceCount");
        }
    }
}
