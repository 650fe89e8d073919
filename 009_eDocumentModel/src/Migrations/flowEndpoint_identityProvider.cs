/*
 * Adds a nullable text column IdentityProviders to the FlowEndpoint table, and Down drops it
 * again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class flowEndpoint_identityProvider : DbMigration
    {
        public override void Up()
        {
            // The column has no maximum length, and existing rows are left null.
            AddColumn("dbo.FlowEndpoint", "IdentityProviders", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowEndpoint", "IdentityProviders");
        }
    }
}
