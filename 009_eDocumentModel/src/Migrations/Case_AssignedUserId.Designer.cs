namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Case_AssignedUserId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Case_AssignedUserId));
        
        string IMigrationMetadata.Id
        {
            get { return "201809131143207_Case_AssignedUserId"; }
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
