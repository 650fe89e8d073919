namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Box_KeyId : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Box_KeyId));
        
        string IMigrationMetadata.Id
        {
            get { return "201804061650002_Box_KeyId"; }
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
