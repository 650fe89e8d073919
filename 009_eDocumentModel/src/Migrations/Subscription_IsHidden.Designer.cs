namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class Subscription_IsHidden : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Subscription_IsHidden));
        
        string IMigrationMetadata.Id
        {
            get { return "202203032006298_Subscription_IsHidden"; }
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
