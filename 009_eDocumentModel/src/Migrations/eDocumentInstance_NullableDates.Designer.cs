namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class eDocumentInstance_NullableDates : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(eDocumentInstance_NullableDates));
        
        string IMigrationMetadata.Id
        {
            get { return "201803221056507_eDocumentInstance_NullableDates"; }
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
