namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class Bundle : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Bundle));
        
        string IMigrationMetadata.Id
        {
            get { return "201803182138563_Bundle"; }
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
