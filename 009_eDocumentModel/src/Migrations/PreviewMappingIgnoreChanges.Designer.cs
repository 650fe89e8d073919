namespace eDocument.Model.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class PreviewMappingIgnoreChanges : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(PreviewMappingIgnoreChanges));
        
        string IMigrationMetadata.Id {
            get { return "202205120836113_PreviewMappingIgnoreChanges"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
