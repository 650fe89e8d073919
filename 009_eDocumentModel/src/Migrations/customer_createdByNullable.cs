namespace eDocument.Model.Migrations
{
    using System;
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class customer_createdByNullable : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(customer_createdByNullable));
        
        string IMigrationMetadata.Id
        {
            get { return "201810311326075_customer_createdByNullable"; }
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
            AlterColumn("dbo.Consumer", "CreatedByConsumerID", c => c.Guid());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Consumer", "CreatedByConsumerID", c => c.Guid(nullable: false));
        }
    }
}
