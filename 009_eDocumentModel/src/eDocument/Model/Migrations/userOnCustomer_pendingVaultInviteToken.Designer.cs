namespace eDocument.Model.Migrations
{
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class userOnCustomer_pendingVaultInviteToken : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(userOnCustomer_pendingVaultInviteToken));
        
        string IMigrationMetadata.Id
        {
            get { return "202004241745488_userOnCustomer_pendingVaultInviteToken"; }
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
