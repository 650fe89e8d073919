namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class mergeSkjema1584 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mergeSkjema1584));
        
        string IMigrationMetadata.Id
        {
            get { return "202210181119433_mergeSkjema1584"; }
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
