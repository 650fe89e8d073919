namespace eDocument.Model.Migrations {
    using System.CodeDom.Compiler;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Resources;
    
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class DropShortNameAndIndex : IMigrationMetadata {
        private readonly ResourceManager Resources = new ResourceManager(typeof(DropShortNameAndIndex));
        
        string IMigrationMetadata.Id {
            get { return "202205101205536_DropShortNameAndIndex"; }
        }
        
        string IMigrationMetadata.Source {
            get { return null; }
        }
        
        string IMigrationMetadata.Target {
            get { return Resources.GetString("Target"); }
        }
    }
}
