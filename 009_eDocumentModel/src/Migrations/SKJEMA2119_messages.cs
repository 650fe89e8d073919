namespace eDocument.Model.Migrations {
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class SKJEMA2119_messages : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(SKJEMA2119_messages));
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id {
            get { return "202212091519415_SKJEMA-2119_messages"; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source {
            get { return null; }
        }
        
        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target {
            get { return this.Resources.GetString("Target"); }
        }
        
        public override void Up() {
            CreateTable(
                "dbo.Message",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        ParentThreadId = c.Guid(nullable: false),
                        SentAt = c.DateTime(nullable: false),
                        AuthorId = c.Guid(nullable: false),
                        AuthorName = c.String(),
                        IsReadByClient = c.Boolean(nullable: false),
                        ReadByClientAt = c.DateTime(),
                        Body = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.MessageThread", t => t.ParentThreadId, cascadeDelete: true)
                .Index(t => t.ParentThreadId);
            
            CreateTable(
                "dbo.MessageThread",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        InstanceId = c.Guid(nullable: false),
                        OriginDocumentId = c.Guid(nullable: false),
                        StartedTime = c.DateTime(nullable: false),
                        InstanceReference = c.String(),
                        ThreadTitle = c.String(),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.eDocumentInstance", t => t.InstanceId, cascadeDelete: true)
                .Index(t => t.InstanceId);
            
            CreateTable(
                "dbo.UserOnMessageThread",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        MessageThreadId = c.Guid(nullable: false),
                        UserId = c.Guid(nullable: false),
                        Deprecated = c.Boolean(nullable: false),
                        HasUnreadMessages = c.Boolean(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .ForeignKey("dbo.MessageThread", t => t.MessageThreadId, cascadeDelete: true)
                .Index(t => t.MessageThreadId);
            
        }
        
        public override void Down() {
            DropForeignKey("dbo.UserOnMessageThread", "MessageThreadId", "dbo.MessageThread");
            DropForeignKey("dbo.Message", "ParentThreadId", "dbo.MessageThread");
            DropForeignKey("dbo.MessageThread", "InstanceId", "dbo.eDocumentInstance");
            DropIndex("dbo.UserOnMessageThread", new[] { "MessageThreadId" });
            DropIndex("dbo.MessageThread", new[] { "InstanceId" });
            DropIndex("dbo.Message", new[] { "ParentThreadId" });
            DropTable("dbo.UserOnMessageThread");
            DropTable("dbo.MessageThread");
            DropTable("dbo.Message");
        }
    }
}
