namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class instance_consumer_dropFk : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(instance_consumer_dropFk));
        
        string IMigrationMetadata.Id
        {
            get { return "202006081804384_instance_consumer_dropFk"; }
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
