using System;
using Xunit;

namespace eDocument.Tests.ServerSite
{
    /// <summary>The server's start and its SOAP services through the project's own client proxies (see ServerSite).</summary>
    public class ServerSiteTests : IClassFixture<ServerSite>
    {
        private readonly ServerSite _site;

        public ServerSiteTests(ServerSite site)
        {
            _site = site;
        }

        [Fact]
        public void The_start_registers_the_programs_action_types_in_the_database_and_schedules_the_workflow_timeouts()
        {
            Assert.Contains("belbeVex Server Services successfully initialized", _site.Output);
            Assert.Contains("eDocument.Server.WorkflowTimeoutScheduler - Trigger started.", _site.Output);
            var fileSystemSend = _site.Scalar("SELECT COUNT(*) FROM [dbo].[ActionType] WHERE [TypeName] LIKE @type", ("@type", "eDocument.Server.BLL.Processing.Actions.FileSystemSendAction,%"));
            Assert.Equal(1, Convert.ToInt32(fileSystemSend));
        }
    }
}
