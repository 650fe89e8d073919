namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class instance_deletionCheckInfo : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(instance_deletionCheckInfo));
        
        public override void Up()
        {
            AddColumn("dbo.eDocumentInstance", "DeletionCheckedOn", c => c.DateTime(precision: 0));
            AddColumn("dbo.eDocumentInstance", "NotDeletedReasonCode", c => c.Int());
            AddColumn("dbo.eDocumentInstance", "NotDeletedReasonInfo", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.eDocumentInstance", "NotDeletedReasonInfo");
            DropColumn("dbo.eDocumentInstance", "NotDeletedReasonCode");
            DropColumn("dbo.eDocumentInstance", "DeletionCheckedOn");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202003202127340_instance_deletionCheckInfo"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }
    }
}
