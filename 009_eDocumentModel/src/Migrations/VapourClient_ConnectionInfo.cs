/*
 * Adds a connection id and start and end times to vapour clients, all nullable so existing rows
 * need no values; Down drops them in the reverse order of adding.
 */
namespace eDocument.Model.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class VapourClient_ConnectionInfo : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.VapourClients", "ConnectionId", c => c.String());
            AddColumn("dbo.VapourClients", "ConnectionStartedOn", c => c.DateTime());
            AddColumn("dbo.VapourClients", "ConnectionEndedOn", c => c.DateTime());
        }
        
        public override void Down()
        {
            DropColumn("dbo.VapourClients", "ConnectionEndedOn");
            DropColumn("dbo.VapourClients", "ConnectionStartedOn");
            DropColumn("dbo.VapourClients", "ConnectionId");
        }
    }
}
