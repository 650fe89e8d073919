namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class process_action_isWizardCreated : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(process_action_isWizardCreated));
        
        string IMigrationMetadata.Id
        {
            get { return "202005032103302_process_action_isWizardCreated"; }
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
