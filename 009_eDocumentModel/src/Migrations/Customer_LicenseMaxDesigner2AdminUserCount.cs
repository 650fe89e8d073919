using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace eDocument.Model.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Customer_LicenseMaxDesigner2AdminUserCount : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Customer_LicenseMaxDesigner2AdminUserCount));

        string IMigrationMetadata.Id
        {
            get { return "202209131037009_Customer_LicenseMaxDesigner2AdminUserCount"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            AddColumn("dbo.Consumer", "LicenseMaxDesigner2AdminUserCount", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "LicenseMaxDesigner2AdminUserCount");
        }
    }
}
