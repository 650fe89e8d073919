namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class VapourClient_VaultId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VapourClient_VaultId));
        
        string IMigrationMetadata.Id
        {
            get { return "201803310757116_VapourClient_VaultId"; }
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
