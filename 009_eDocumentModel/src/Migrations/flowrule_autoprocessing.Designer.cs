namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class flowrule_autoprocessing : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(flowrule_autoprocessing));
        
        string IMigrationMetadata.Id
        {
            get { return "201810041852526_flowrule_autoprocessing"; }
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
