namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    
    [System.CodeDom.Compiler.GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class DeleteInstancesOnSubscription : DbMigration, IMigrationMetadata
    {
        private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(DeleteInstancesOnSubscription));
        
        public override void Up()
        {
            AddColumn("dbo.Subscription", "DeleteSavedInstancesTime", c => c.Int());
            AddColumn("dbo.Subscription", "DeleteSubmittedInstancesTime", c => c.Int());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Subscription", "DeleteSubmittedInstancesTime");
            DropColumn("dbo.Subscription", "DeleteSavedInstancesTime");
        }
        
        string IMigrationMetadata.Id
        {
            get { return "202106090908010_DeleteInstancesOnSubscription"; }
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
