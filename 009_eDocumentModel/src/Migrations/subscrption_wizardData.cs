/*
 * Adds wizard state to dbo.Subscription: three non-nullable flags and a non-nullable WizardData
 * string. Down drops all four in reverse order.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class subscrption_wizardData : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Subscription", "IsWizardCreated", c => c.Boolean(nullable: false));
            AddColumn("dbo.Subscription", "IsWizardCompleted", c => c.Boolean(nullable: false));
            AddColumn("dbo.Subscription", "IsWizardAwaitingLicenseChanges", c => c.Boolean(nullable: false));
            // No maxLength is given, so on SQL Server the column is created as nvarchar(max).
            AddColumn("dbo.Subscription", "WizardData", c => c.String(nullable: false));
        }
        
        public override void Down()
        {
            // Reverse order keeps each Down step the inverse of its Up counterpart.
            DropColumn("dbo.Subscription", "WizardData");
            DropColumn("dbo.Subscription", "IsWizardAwaitingLicenseChanges");
            DropColumn("dbo.Subscription", "IsWizardCompleted");
            DropColumn("dbo.Subscription", "IsWizardCreated");
        }
    }
}
