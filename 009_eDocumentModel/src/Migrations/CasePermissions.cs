namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.4.4")]
    public sealed class CasePermissions : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CasePermissions));
        
        public override void Up()
        {
            CreateTable(
                "dbo.Permissions",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Name = c.String(),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.AdminGroups",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        AdminGroupTypeId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.AdminUser2AdminUserGroup",
                c => new
                    {
                        AdminUserId = c.Guid(nullable: false),
                        AdminGroupId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AdminUserId, t.AdminGroupId });
            
            CreateTable(
                "dbo.AdminUserGroupOnPermissions",
                c => new
                    {
                        AdminGroupId = c.Guid(nullable: false),
                        PermissionId = c.Guid(nullable: false),
                        CustomerId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AdminGroupId, t.PermissionId, t.CustomerId });
            
            CreateTable(
                "dbo.AdminUserOnCases",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        CaseId = c.Guid(nullable: false),
                        AdminUserId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id);
            
            CreateTable(
                "dbo.AdminUserOnCasePermissions",
                c => new
                    {
                        AdminUserOnCaseId = c.Guid(nullable: false),
                        PermissionId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AdminUserOnCaseId, t.PermissionId });
            
            CreateTable(
                "dbo.AdminUserGroupOnUserOnCases",
                c => new
                    {
                        AdminUserOnCaseId = c.Guid(nullable: false),
                        AdminGroupId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AdminUserOnCaseId, t.AdminGroupId });
            
            CreateTable(
                "dbo.AdminUserGroupOnPermissionOnCases",
                c => new
                    {
                        AdminGroupId = c.Guid(nullable: false),
                        PermissionId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => new { t.AdminGroupId, t.PermissionId });
            
        }
        
        public override void Down()
        {
            DropTable("dbo.AdminUserGroupOnPermissionOnCases");
            DropTable("dbo.AdminUserGroupOnUserOnCases");
            DropTable("dbo.AdminUserOnCasePermissions");
            DropTable("dbo.AdminUserOnCases");
            DropTable("dbo.AdminUserGroupOnPermissions");
            DropTable("dbo.AdminUser2AdminUserGroup");
            DropTable("dbo.AdminGroups");
            DropTable("dbo.Permissions");
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202612131200000_CasePermissions"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
