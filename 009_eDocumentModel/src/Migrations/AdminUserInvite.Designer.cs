namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class AdminUserInvite : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(AdminUserInvite));
        
        string IMigrationMetadata.Id
        {
            get { return "201804050900364_AdminUserInvite"; }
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
