namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class instanceTask_isCommited : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(instanceTask_isCommited));
        
        string IMigrationMetadata.Id
        {
            get { return "201810031949346_instanceTask_isCommited"; }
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
