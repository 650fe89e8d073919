namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class processOnDestinationSystem : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(processOnDestinationSystem));
        
        string IMigrationMetadata.Id
        {
            get { return "202001311132141_processOnDestinationSystem"; }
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
