namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class process_on_sub_isasync : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(process_on_sub_isasync));
        
        string IMigrationMetadata.Id
        {
            get { return "201907100646028_process_on_sub_isasync"; }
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
