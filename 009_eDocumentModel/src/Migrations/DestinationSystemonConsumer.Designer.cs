namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class DestinationSystemonConsumer : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DestinationSystemonConsumer));
        
        string IMigrationMetadata.Id
        {
            get { return "202001281121283_Destination System on Consumer"; }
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
