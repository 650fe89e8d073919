namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class v10_ignorechanges : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(v10_ignorechanges));
        
        string IMigrationMetadata.Id
        {
            get { return "202208302031426_v10_ignorechanges"; }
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
