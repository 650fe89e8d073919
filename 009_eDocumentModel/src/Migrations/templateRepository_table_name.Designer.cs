namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class templateRepository_table_name : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(templateRepository_table_name));
        
        string IMigrationMetadata.Id
        {
            get { return "202004071600575_templateRepository_table_name"; }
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
