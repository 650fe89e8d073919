namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public sealed partial class Bundle_StatusUpdatedOn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Bundle_StatusUpdatedOn));
        
        string IMigrationMetadata.Id
        {
            get { return "201804021948553_Bundle_StatusUpdatedOn"; }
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
