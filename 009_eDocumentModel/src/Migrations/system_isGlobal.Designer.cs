namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class system_isGlobal : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(system_isGlobal));
        
        string IMigrationMetadata.Id
        {
            get { return "202006041856257_system_isGlobal"; }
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
