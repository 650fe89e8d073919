namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class submituser_email3 : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(submituser_email3));
        
        string IMigrationMetadata.Id
        {
            get { return "201909121308180_submituser_email3"; }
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
