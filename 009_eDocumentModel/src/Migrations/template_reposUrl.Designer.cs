namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class template_reposUrl : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(template_reposUrl));
        
        string IMigrationMetadata.Id
        {
            get { return "202004142001379_template_reposUrl"; }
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
