using System;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;


namespace eDocument.Model.Migrations
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class adminUserInvitation_initiatedByUser : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(adminUserInvitation_initiatedByUser));

        string IMigrationMetadata.Id
        {
            get { return "202003292022302_adminUserInvitation_initiatedByUser"; }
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
            AddColumn("dbo.AdminUserInvitations", "InitiatedByUser", c => c.Boolean(nullable: false, defaultValue: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUserInvitations", "InitiatedByUser");
        }
    }
}
