namespace eDocument.Ums.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    public class UmsConfiguration : DbMigrationsConfiguration<UmsContext>
    {
        public UmsConfiguration()
        {
            // Schema changes must ship as explicit migrations; none are generated at runtime.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(UmsContext context)
        {
            //  This method will be called after migrating to the latest version.
        }
    }
}
