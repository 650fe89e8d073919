namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.4.4")]
    public sealed partial class CodeFieldAndCodeFieldColumnTablesNamesIgnoreChanges : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(CodeFieldAndCodeFieldColumnTablesNamesIgnoreChanges));
        
        string IMigrationMetadata.Id
        {
            get { return "202208180949265_CodeFieldAndCodeFieldColumnTablesNamesIgnoreChanges"; }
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
