namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class FormBox_ModifiedIndex : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(FormBox_ModifiedIndex));
        
        string IMigrationMetadata.Id
        {
            get { return "201803110929134_FormBox_ModifiedIndex"; }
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
