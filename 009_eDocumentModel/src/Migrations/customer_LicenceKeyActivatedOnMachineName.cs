/*
 * Adds a nullable machine-name column to dbo.Consumer and drops it again when the migration is
 * reverted.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_LicenceKeyActivatedOnMachineName : DbMigration
    {
        public override void Up()
        {
            // Nullable string capped at 1000 characters.
            AddColumn("dbo.Consumer", "LicenceKeyActivatedOnMachineName", c => c.String(maxLength: 1000));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "LicenceKeyActivatedOnMachineName");
        }
    }
}
