namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class SKJEMA2659_instanceToken_changeKey : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(SKJEMA2659_instanceToken_changeKey));
        
        string IMigrationMetadata.Id
        {
            get { return "202312140753280_SKJEMA-2659_instanceToken_changeKey"; }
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
