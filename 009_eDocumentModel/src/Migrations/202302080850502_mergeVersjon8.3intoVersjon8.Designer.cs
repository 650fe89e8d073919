namespace eDocument.Model.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class mergeVersjon83intoVersjon8_ignoreChanges : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(mergeVersjon83intoVersjon8_ignoreChanges));
        
        string IMigrationMetadata.Id {
            get { return "202302080850467_mergeVersjon8.3intoVersjon8_ignoreChanges"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
