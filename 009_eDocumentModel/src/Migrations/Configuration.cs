namespace eDocument.Model.Migrations {
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    public sealed class Configuration : DbMigrationsConfiguration<PriroroContext> {
        public Configuration() {
            // Set this flag to false to emit errors when
            // migrations are missing
            AutomaticMigrationsEnabled = false;
        }

        /// <summary>
        /// Runs after each database update; left empty, so no data is inserted.
        /// </summary>
        protected override void Seed(PriroroContext context) {
        }
    }
}
