/*
 * Adds an indexed Email column to SubmitUser, and Down removes both the index and the column.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class submituser_email3 : DbMigration
    {
        public override void Up()
        {
            // With maxLength 450 and unicode false, the column is varchar(450), one byte per
            // character.
            AddColumn("dbo.SubmitUser", "Email", c => c.String(maxLength: 450, unicode: false));
            CreateIndex("dbo.SubmitUser", "Email");
        }
        
        public override void Down()
        {
            // The index is dropped first because a column cannot be dropped while an index still
            // uses it.
            DropIndex("dbo.SubmitUser", new[] { "Email" });
            DropColumn("dbo.SubmitUser", "Email");
        }
    }
}
