namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class case_initial : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(case_initial));
        
        string IMigrationMetadata.Id
        {
            get { return "201809110830406_case_initial"; }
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
            CreateTable(
                    "dbo.AdminUserOnFlowEndpoints",
                    c => new
                        {
                            AdminUserId = c.Guid(nullable: false),
                            FlowEndpointId = c.Guid(nullable: false),
                        })
                .PrimaryKey(t => new { t.AdminUserId, t.FlowEndpointId });
            
            CreateTable(
                    "dbo.Cases",
                    c => new
                        {
                            Id = c.Guid(nullable: false),
                            CaseFlowId = c.Guid(),
                            CaseFlowStateId = c.Guid(nullable: false),
                            FormsFlowStateId = c.Guid(),
                            FormsFlowId = c.Guid(nullable: false),
                        })
                .PrimaryKey(t => t.Id);
            
        }
        
        public override void Down()
        {
            DropTable("dbo.Cases");
            DropTable("dbo.AdminUserOnFlowEndpoints");
        }
    }
}
