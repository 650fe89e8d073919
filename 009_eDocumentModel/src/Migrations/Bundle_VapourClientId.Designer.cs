namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Bundle_VapourClientId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Bundle_VapourClientId));
        
        string IMigrationMetadata.Id
        {
            get { return "201803291902498_Bundle_VapourClientId"; }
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
