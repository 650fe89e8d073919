namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class submitUser_uniqueUsername1 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(submitUser_uniqueUsername1));
        
        string IMigrationMetadata.Id
        {
            get { return "201909131859363_submitUser_uniqueUsername1"; }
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
