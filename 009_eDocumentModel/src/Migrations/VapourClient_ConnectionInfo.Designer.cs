namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class VapourClient_ConnectionInfo : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(VapourClient_ConnectionInfo));
        
        string IMigrationMetadata.Id
        {
            get { return "201803281934579_VapourClient_ConnectionInfo"; }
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
