namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class InstanceOnFormBox_AddedOn : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(InstanceOnFormBox_AddedOn));
        
        string IMigrationMetadata.Id
        {
            get { return "201803221108544_InstanceOnFormBox_AddedOn"; }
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
