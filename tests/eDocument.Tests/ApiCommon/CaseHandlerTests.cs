/*
 * Tests CaseHandler's case lookup, permission checks and assignment against a seeded workflow. The
 * constructor builds a process with two endpoints and a status under one of them, a case at that
 * status, and two admin users each placed on a different endpoint. Each test writes a config with
 * the SMTP port and case address, runs a static method through ConfiguredDomain.Run with the case
 * and user ids, and reads the named results. The assignment test also runs a small SMTP receiver
 * on a loopback port and parses the captured message with MimeKit.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eDocument.Api.Common;
using eDocument.Model;
using eDocument.Tests.CoreWeb;
using eDocument.Tests.SqlServer;
using MimeKit;
using Xunit;

namespace eDocument.Tests.ApiCommon
{
    /// <summary>
    /// The case handler as the API's handlers call it (ICaseHandler), on a database made from db/ through
    /// the SQL Server stand-in, with the API's settings (connection string, SMTP, case address) in its config.
    /// </summary>
    public class CaseHandlerTests
    {
        private const string TemplateName = "Søknad om skjenkebevilling";
        /// <summary>
        /// _onEndpoint sits on the endpoint that owns the case's status with RW; _elsewhere sits
        /// only on the other endpoint, with RWX.
        /// </summary>
        private readonly Guid _caseId = Guid.NewGuid(), _onEndpoint = Guid.NewGuid(), _elsewhere = Guid.NewGuid();
        private readonly string _connectionString = StandIn.CreateDatabase("eDocument.sql", "dal.sql", "procedures/*.sql");

        public CaseHandlerTests()
        {
            Guid customer = Guid.NewGuid(), template = Guid.NewGuid(), version = Guid.NewGuid(), process = Guid.NewGuid(),
                endpoint = Guid.NewGuid(), other = Guid.NewGuid(), status = Guid.NewGuid(), instance = Guid.NewGuid();
            using (var db = new PriroroContext(_connectionString))
            {
                db.Customers.Add(new Customer { Id = customer, Username = "kommune", Name = "Kommunen", CreatedOn = DateTime.Now });
                db.Templates.Add(new Template { Id = template, Name = TemplateName, FormId = "F1", CustomerId = customer, CurrentVersionId = version, CreatedOn = DateTime.Now });
                db.TemplateVersions.Add(new TemplateVersion { Id = version, TemplateId = template, CreatedOn = DateTime.Now });
                db.FlowProcesses.Add(new FlowProcess { Id = process, Name = "Behandling", CustomerId = customer });
                db.FlowEndpoints.Add(new FlowEndpoint { Id = endpoint, Name = "Saksbehandling", FlowProcessId = process });
                db.FlowEndpoints.Add(new FlowEndpoint { Id = other, Name = "Arkiv", FlowProcessId = process });
                // The status's ParentEndpointId ties the case to the Saksbehandling endpoint,
                // which is what decides who may see it.
                db.FlowStatuses.Add(new FlowStatus { Id = status, Name = "Mottatt", ParentEndpointId = endpoint, FlowProcessId = process });
                db.Instances.Add(new Instance { Id = instance, TemplateVersionId = version, CustomerId = customer, RefId = "AB12-34", CreatedOn = DateTime.Now });
                db.Cases.Add(new Case { Id = _caseId, WorkflowId = process, InstanceId = instance, FlowStatusId = status, CreatedOn = DateTime.Now });
                db.AdminUsers.Add(new AdminUser { Id = _onEndpoint, Username = "saksbehandler", Email = "saksbehandler@kommune.test" });
                db.AdminUsers.Add(new AdminUser { Id = _elsewhere, Username = "arkivar", Email = "arkivar@kommune.test" });
                db.AdminUsersOnFlowEndpoint.Add(new AdminUserOnFlowEndpoint { AdminUserId = _onEndpoint, FlowEndpointId = endpoint, Permissions = "RW" });
                db.AdminUsersOnFlowEndpoint.Add(new AdminUserOnFlowEndpoint { AdminUserId = _elsewhere, FlowEndpointId = other, Permissions = "RWX" });
                db.SaveChanges();
            }
        }

        /// <summary>
        /// {caseId} in the case address is filled with the case's id in the mail body. The SMTP
        /// port is the only thing that differs between tests.
        /// </summary>
        private string Config(int smtpPort)
        {
            var path = Path.Combine(Path.GetTempPath(), "casehandler-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(path, "<configuration><appSettings>" +
                "<add key='eDocument.Api.SmtpHost' value='127.0.0.1'/><add key='eDocument.Api.CaseUrl' value='http://127.0.0.1/sak/{caseId}'/>" +
                "<add key='eDocument.Api.Case.Mail.From.Address' value='skjema@kommune.test'/><add key='eDocument.Api.Case.Mail.From.DisplayName' value='Kommunen'/>" +
                "</appSettings><connectionStrings><add name='eDocumentConnectionString' providerName='System.Data.SqlClient' connectionString='" + _connectionString + "'/></connectionStrings>" +
                "<system.net><mailSettings><smtp><network host='127.0.0.1' port='" + smtpPort + "'/></smtp></mailSettings></system.net></configuration>");
            return path;
        }

        private static void GetCase()
        {
            var ids = (Guid[])ConfiguredDomain.Input;
            ICaseHandler handler = new CaseHandler();
            // The ids are the case, the user on its endpoint and the user elsewhere, in that
            // order.
            var granted = handler.GetCaseHelper(ids[0], ids[1]);
            ConfiguredDomain.Set("granted", granted.Case.Id + " " + granted.Endpoint.Name + " " + granted.Template.Name + " " + granted.Permissions);
            // For "RW", read and write are granted and execute is not, which gives true, true,
            // false.
            ConfiguredDomain.Set("rights", new[] { handler.HasReadPermission(granted.Permissions), handler.HasWritePermission(granted.Permissions), handler.HasExecutePermission(granted.Permissions) });
            // The user elsewhere gets null even though their RWX is broader, because their
            // endpoint is not the case's.
            ConfiguredDomain.Set("refused", handler.GetCaseHelper(ids[0], ids[2]) == null);
        }

        [Fact]
        public void A_user_on_the_cases_endpoint_gets_it_with_its_permissions_a_user_elsewhere_is_refused()
        {
            // Port 25 only fills the setting; no receiver listens in this test.
            var results = ConfiguredDomain.Run(Config(25), new[] { _caseId, _onEndpoint, _elsewhere }, GetCase, null, "granted", "rights", "refused");

            Assert.Equal(_caseId + " Saksbehandling " + TemplateName + " RW", results[0]);
            Assert.Equal(new[] { true, true, false }, results[1]);
            Assert.Equal(true, results[2]);
        }

        private static void Assign()
        {
            var ids = (Guid[])ConfiguredDomain.Input;
            ICaseHandler handler = new CaseHandler();
            // Records the returned user's email, which must be the assignee's.
            ConfiguredDomain.Set("assignee", handler.AssignCase(ids[0], ids[1], ids[2]).Email);
        }

        [Fact]
        public void Assigning_a_case_records_the_assignee_and_mails_them_the_case_assigned_message()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the config.
            var smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            // The receiver is already accepting before the handler runs, so the mail has somewhere
            // to go.
            var mail = Task.Run(() => Receive(smtp));
            var config = Config(((IPEndPoint)smtp.LocalEndpoint).Port);

            // The fourth argument asserts that the receiver finished within ten seconds.
            var assignee = ConfiguredDomain.Run(config, new[] { _caseId, _onEndpoint, _elsewhere }, Assign, () => Assert.True(mail.Wait(10000)), "assignee")[0];
            Assert.Equal("saksbehandler@kommune.test", assignee);

            using (var db = new PriroroContext(_connectionString))
                Assert.Equal(_onEndpoint, db.Cases.Find(_caseId).AssignedUserId);
            // The captured DATA text is parsed as a MIME message.
            var message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(mail.Result)));
            Assert.Equal("saksbehandler@kommune.test", ((MailboxAddress)message.To[0]).Address);
            Assert.Equal("Sak tildelt deg - " + TemplateName, message.Subject);
            // The body is the case address with {caseId} replaced by the case's id.
            Assert.Equal("Du finner saken på http://127.0.0.1/sak/" + _caseId, message.TextBody.Trim());
        }

        // A bare SMTP receiver: takes one message and gives it back.
        private static string Receive(TcpListener listener)
        {
            var data = new StringBuilder();
            using (var client = listener.AcceptTcpClient())
            using (var reader = new StreamReader(client.GetStream(), Encoding.UTF8))
            using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                writer.WriteLine("220 localhost");
                // The loop ends on QUIT or when the client closes the stream.
                for (string line; (line = reader.ReadLine()) != null && line != "QUIT"; )
                {
                    if (line == "DATA")
                    {
                        writer.WriteLine("354 go ahead");
                        while ((line = reader.ReadLine()) != ".") data.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                    }
                    writer.WriteLine("250 OK");
                }
                writer.WriteLine("221 bye");
            }
            listener.Stop();
            return data.ToString();
        }
    }
}
