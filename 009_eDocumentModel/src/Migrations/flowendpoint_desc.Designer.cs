namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class flowendpoint_desc : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(flowendpoint_desc));
        
        string IMigrationMetadata.Id
        {
            get { return "201810081207167_flowendpoint_desc"; }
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
