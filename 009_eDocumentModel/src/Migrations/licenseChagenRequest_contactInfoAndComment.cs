/*
 * Adds four non-nullable columns to dbo.LicenseChangeRequests: a subscription GUID, a contact type
 * and value, and a comment. Down drops them again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class licenseChagenRequest_contactInfoAndComment : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.LicenseChangeRequests", "SubscriptionId", c => c.Guid(nullable: false));
            // Length caps: ContactType 50, ContactValue 250 and Comment 1000 characters.
            AddColumn("dbo.LicenseChangeRequests", "ContactType", c => c.String(nullable: false, maxLength: 50));
            AddColumn("dbo.LicenseChangeRequests", "ContactValue", c => c.String(nullable: false, maxLength: 250));
            AddColumn("dbo.LicenseChangeRequests", "Comment", c => c.String(nullable: false, maxLength: 1000));
        }
        
        /// <summary>
        /// Columns are dropped in the reverse of their creation order, so each Down step undoes the
        /// matching Up step.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.LicenseChangeRequests", "Comment");
            DropColumn("dbo.LicenseChangeRequests", "ContactValue");
            DropColumn("dbo.LicenseChangeRequests", "ContactType");
            DropColumn("dbo.LicenseChangeRequests", "SubscriptionId");
        }
    }
}
