namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class abortedProcess_actionState : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(abortedProcess_actionState));
        
        string IMigrationMetadata.Id
        {
            get { return "201912051803120_abortedProcess_actionState"; }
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
