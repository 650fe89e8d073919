namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class mail_templates : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mail_templates));
        
        string IMigrationMetadata.Id
        {
            get { return "201810312002598_mail_templates"; }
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
            AddColumn("dbo.CaseMessages", "MessageFull", c => c.String());
            AddColumn("dbo.FlowProcess", "MessageTemplateUserMessageSubject", c => c.String());
            AddColumn("dbo.FlowProcess", "MessageTemplateUserMessageBody", c => c.String());
            AddColumn("dbo.FlowProcess", "MessageTemplateCaseAssignedMessageSubject", c => c.String());
            AddColumn("dbo.FlowProcess", "MessageTemplateCaseAssignedMessageBody", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.FlowProcess", "MessageTemplateCaseAssignedMessageBody");
            DropColumn("dbo.FlowProcess", "MessageTemplateCaseAssignedMessageSubject");
            DropColumn("dbo.FlowProcess", "MessageTemplateUserMessageBody");
            DropColumn("dbo.FlowProcess", "MessageTemplateUserMessageSubject");
            DropColumn("dbo.CaseMessages", "MessageFull");
        }
    }
}
