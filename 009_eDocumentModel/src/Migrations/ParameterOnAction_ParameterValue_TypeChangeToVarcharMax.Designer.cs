namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class ParameterOnAction_ParameterValue_TypeChangeToVarcharMax : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(ParameterOnAction_ParameterValue_TypeChangeToVarcharMax));
        
        string IMigrationMetadata.Id
        {
            get { return "202205161128054_ParameterOnAction_ParameterValue_TypeChangeToVarcharMax"; }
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
