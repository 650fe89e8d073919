namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class InstanceOnBoxAndBundle_DeliveryId_IsBundled : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InstanceOnBoxAndBundle_DeliveryId_IsBundled));
        
        string IMigrationMetadata.Id
        {
            get { return "201804020806295_InstanceOnBoxAndBundle_DeliveryId_IsBundled"; }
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
