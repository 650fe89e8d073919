namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class XslAndDestinationSystem : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(XslAndDestinationSystem));
        
        string IMigrationMetadata.Id
        {
            get { return "201803222001341_XslAndDestinationSystem"; }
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
