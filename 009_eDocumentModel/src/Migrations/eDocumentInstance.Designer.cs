namespace eDocument.Model.Migrations
{
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    public partial class eDocumentInstance : IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(eDocumentInstance));
        
        string IMigrationMetadata.Id
        {
            get { return "201803221048524_eDocumentInstance"; }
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
