namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AdminUserInvite : DbMigration
    {
        public override void Up()
        {
            CreateTable(
                "dbo.AdminUserInvitations",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        UserName = c.String(),
                        DisplayName = c.String(),
                        CustomerId = c.Guid(nullable: false),
                        ValidatedOn = c.DateTime(nullable: false),
                        ExpirationKeyId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            AddColumn("dbo.AdminUsers", "DisplayName", c => c.String());
            AddColumn("dbo.AdminUsers", "Email", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.AdminUsers", "Email");
            DropColumn("dbo.AdminUsers", "DisplayName");
            DropTable("dbo.AdminUserInvitations");
        }
    }
}
