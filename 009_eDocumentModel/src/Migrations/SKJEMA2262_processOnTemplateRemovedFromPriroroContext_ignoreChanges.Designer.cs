namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class SKJEMA2262_processOnTemplateRemovedFromPriroroContext_ignoreChanges : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA2262_processOnTemplateRemovedFromPriroroContext_ignoreChanges));
        
        string IMigrationMetadata.Id
        {
            get { return "202302021322273_SKJEMA-2262_processOnTemplateRemovedFromPriroroContext_ignoreChanges"; }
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
