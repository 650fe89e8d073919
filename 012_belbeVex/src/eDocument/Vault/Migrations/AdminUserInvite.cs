/*
 * Creates the AdminUserInvitations table when the migration is applied and drops it again when the
 * migration is reverted.
 */
namespace eDocument.Vault.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class AdminUserInvite : DbMigration
    {
        public override void Up()
        {
            // Id is the sole primary key. Username may be null, but VapourClientId, InsertedOn and
            // InvitedBy_Id must have a value in every row.
            CreateTable(
                "dbo.AdminUserInvitations",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Username = c.String(),
                        VapourClientId = c.Guid(nullable: false),
                        InsertedOn = c.DateTime(nullable: false),
                        InvitedBy_Id = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);

        }
        
        public override void Down()
        {
            DropTable("dbo.AdminUserInvitations");
        }
    }
}
