namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class Bundle_ConfirmedOn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Bundle_ConfirmedOn));
        
        string IMigrationMetadata.Id
        {
            get { return "201803220926328_Bundle_ConfirmedOn"; }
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
