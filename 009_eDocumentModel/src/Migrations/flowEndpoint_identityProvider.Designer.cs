namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class flowEndpoint_identityProvider : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(flowEndpoint_identityProvider));
        
        string IMigrationMetadata.Id
        {
            get { return "201909181935481_flowEndpoint_identityProvider"; }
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
