namespace eDocument.Vault.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AdminUserInvite : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AdminUserInvite));
        
        string IMigrationMetadata.Id
        {
            get { return "201804052048031_AdminUserInvite"; }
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
