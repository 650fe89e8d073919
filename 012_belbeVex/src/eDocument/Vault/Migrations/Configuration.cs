/*
 * Migration settings for the Db context.
 */
namespace eDocument.Vault.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    using eDocument.Vault.Models;    

    internal sealed class Configuration : DbMigrationsConfiguration<eDocument.Vault.Models.Db>
    {
        public Configuration()
        {
            // With automatic migrations off, schema changes reach the database only through the
            // explicit migration classes.
            AutomaticMigrationsEnabled = false;
        }

        /// <summary>
        /// Empty, so applying migrations inserts no data.
        /// </summary>
        protected override void Seed(eDocument.Vault.Models.Db context)
        {
        }
    }
}
