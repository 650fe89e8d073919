/*
 * Creates dbo.FormBoxes, keyed by a Guid Id with a unique Name index; Down removes both.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class FormBoxes : DbMigration
    {
        public override void Up()
        {
            // Name is nullable varchar(200), and its unique index keeps names distinct across all
            // customers.
            CreateTable(
                "dbo.FormBoxes",
                c => new
                    {
                        Id = c.Guid(nullable: false),
                        Name = c.String(maxLength: 200, unicode: false),
                        Description = c.String(),
                        CustomerId = c.Guid(nullable: false),
                    })
                .PrimaryKey(t => t.Id)
                .Index(t => t.Name, unique: true);
            
        }
        
        public override void Down()
        {
            // The index is dropped before its table, which reverses the order Up created them in.
            DropIndex("dbo.FormBoxes", new[] { "Name" });
            DropTable("dbo.FormBoxes");
        }
    }
}
