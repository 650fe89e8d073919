namespace belbeVex.Vault.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    using belbeVex.Vault.Models;    

    internal sealed class Configuration : DbMigrationsConfiguration<belbeVex.Vault.Models.Db>
    {
        public Configuration()
        {
            // Schema changes come only from explicit migrations; model differences are never
            // applied automatically.
            AutomaticMigrationsEnabled = false;
        }

        protected override void Seed(belbeVex.Vault.Models.Db context)
        {
        }
    }
}
