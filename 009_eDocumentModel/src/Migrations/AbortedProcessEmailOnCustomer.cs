/*
 * Adds the nullable text column EmailAddressAbortedProcess to the Consumer table, and Down removes
 * it again.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AbortedProcessEmailOnCustomer : DbMigration
    {
        public override void Up()
        {
            // No length is given, so the column has no size limit, and existing rows get null.
            AddColumn("dbo.Consumer", "EmailAddressAbortedProcess", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "EmailAddressAbortedProcess");
        }
    }
}
