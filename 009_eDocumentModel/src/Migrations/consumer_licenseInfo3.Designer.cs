namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class consumer_licenseInfo3 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(consumer_licenseInfo3));
        
        string IMigrationMetadata.Id
        {
            get { return "202004091805107_consumer_licenseInfo3"; }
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
