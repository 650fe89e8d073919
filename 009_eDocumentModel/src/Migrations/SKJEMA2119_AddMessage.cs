namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;

    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class SKJEMA2119_AddMessage : DbMigration, System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata
    {
        private readonly global::System.Resources.ResourceManager Resources = new global::System.Resources.ResourceManager(typeof(SKJEMA2119_AddMessage));

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Id
        {
            get { return "202212211242559_SKJEMA-2119_AddMessage"; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Source
        {
            get { return null; }
        }

        string System.Data.Entity.Migrations.Infrastructure.IMigrationMetadata.Target
        {
            get { return this.Resources.GetString("Target"); }
        }

        public override void Up()
        {
            AddColumn("dbo.FlowProcess", "IsIncludedMessage", c => c.Boolean());
            AddColumn("dbo.Message", "MessageBody", c => c.String());
            Sql("UPDATE dbo.Message SET MessageBody = Body");
            DropColumn("dbo.Message", "Body");
        }

        public override void Down()
        {
            AddColumn("dbo.Message", "Body", c => c.String());
            DropColumn("dbo.Message", "MessageBody");
            DropColumn("dbo.FlowProcess", "IsIncludedMessage");
        }
    }
}
