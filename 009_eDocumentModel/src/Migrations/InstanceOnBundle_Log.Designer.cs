namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InstanceOnBundle_Log : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InstanceOnBundle_Log));
        
        string IMigrationMetadata.Id
        {
            get { return "201804011337462_InstanceOnBundle_Log"; }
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
