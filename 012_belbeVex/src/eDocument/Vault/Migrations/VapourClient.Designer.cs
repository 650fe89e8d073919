namespace eDocument.Vault.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class VapourClient : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VapourClient));
        
        string IMigrationMetadata.Id
        {
            get { return "201803262036565_VapourClient"; }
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
