/*
 * Adds the nullable string column OnPremisePriroroVersion to dbo.Consumer, and Down drops it,
 * losing whatever values were stored there.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class customer_edocversion : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Consumer", "OnPremisePriroroVersion", c => c.String());
        }
        
        public override void Down()
        {
            DropColumn("dbo.Consumer", "OnPremisePriroroVersion");
        }
    }
}
