/*
 * Runs the Noark 4 web service client against a local HttpListener that plays the archive. A
 * background task answers exactly three requests, in order, with canned SOAP envelopes, and
 * records each request body. The test then makes one case lookup and two identical record filings,
 * so the second filing meets the ERROR answer. Assertions on the recorded bodies check what the
 * client put on the wire, and assertions on the responses check how it reads the status and the
 * message.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eDocument.Integration.KS_Noark4_WebService;
using eDocument.Integration.Noark4Ws;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class Noark4Tests
    {
        /// <summary>
        /// Asks the OS for a free loopback port by binding to port 0 and releasing the port at
        /// once. Another process could take the port before the HttpListener starts, and then the
        /// test fails instead of hanging.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// Wraps a response element in a SOAP 1.1 envelope and body, the same wrapping every canned
        /// answer gets before it is sent.
        /// </summary>
        private static string Envelope(string body) =>
            "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" + body + "</soap:Body></soap:Envelope>";

        // What the Noark 4 send action does: look the case up by case number, then file a record with
        // the form's document in it. A status other than OK is a failure with the archive's message.
        [Fact]
        public void Archive_case_is_fetched_and_a_record_with_the_document_is_filed()
        {
            int port = FreePort();
            var archive = new HttpListener();
            archive.Prefixes.Add("http://127.0.0.1:" + port + "/");
            archive.Start();
            var requests = new List<string>();
            var server = Task.Run(() =>
            {
                // The order of the answers must match the order of the calls below: GetSak, then
                // PutJournalpost twice.
                foreach (string answer in new[]
                {
                    "<t:GetNoarksakResponse xmlns:t='http://www.arkivverket.no/Noark4WS/types'><status><type>OK</type></status>" +
                    "<noarksak><saId>77</saId><saSaar>2024</saSaar><saSeknr>12</saSeknr><saAnsvinit>KNO</saAnsvinit></noarksak></t:GetNoarksakResponse>",
                    "<t:PutJournpostResponse xmlns:t='http://www.arkivverket.no/Noark4WS/types'><status><type>OK</type></status></t:PutJournpostResponse>",
                    "<t:PutJournpostResponse xmlns:t='http://www.arkivverket.no/Noark4WS/types'><status><type>ERROR</type>" +
                    "<message><code>E12</code><text>Ukjent sak</text></message></status></t:PutJournpostResponse>"
                })
                {
                    // Blocks until the next request arrives. If the client makes fewer calls, the
                    // loop never ends and the Wait below times out after five seconds.
                    var ctx = archive.GetContext();
                    requests.Add(new StreamReader(ctx.Request.InputStream).ReadToEnd());
                    byte[] bytes = Encoding.UTF8.GetBytes(Envelope(answer));
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                string url = "http://127.0.0.1:" + port + "/noark4ws";
                var service = new Service();

                GetSakResponse sak = service.GetSak(new GetSakRequest { Url = url, Username = "arkiv", Password = "pw", Saksnummer = new SaksnummerType { saSaar = "2024", saSeknr = "12" } });
                var journpost = new JournpostType
                {
                    jpOffinnhold = "Søknad om barnehageplass",
                    jpSaar = sak.Sak[0].saSaar,
                    jpSaseknr = sak.Sak[0].saSeknr,
                    avsmot = new[] { new AvsmotType { amIhtype = "6", amSbhinit = sak.Sak[0].saAnsvinit } },
                    dokument = new[] { new DokumentType { dbTittel = "soknad", veDokformat = "PDF", dlType = "H", fil = new FilType { Item = new byte[] { 37, 80, 68, 70 } } } }
                };
                Noark4WsResponse filed = service.PutJournalpost(new PutJournalpostRequest { Url = url, Username = "arkiv", Password = "pw", Journpost = journpost });
                Noark4WsResponse refused = service.PutJournalpost(new PutJournalpostRequest { Url = url, Username = "arkiv", Password = "pw", Journpost = journpost });
                // Waiting first makes sure all three request bodies are in the list before they
                // are read.
                Assert.True(server.Wait(5000));

                Assert.True(sak.IsSuccess);
                Assert.Equal("77", sak.Sak[0].saId);
                Assert.Contains("<saSaar>2024</saSaar>", requests[0]);
                Assert.Contains("GetNoarksakRequest", requests[0]);
                Assert.True(filed.IsSuccess);
                Assert.Contains("<jpSaseknr>12</jpSaseknr>", requests[1]);
                Assert.Contains("<amSbhinit>KNO</amSbhinit>", requests[1]);
                // The four bytes given as the file's Item go over the wire as base64.
                Assert.Contains("<base64>JVBERg==</base64>", requests[1]);
                Assert.False(refused.IsSuccess);
                Assert.Contains("Ukjent sak", refused.ErrorMessages);
            }
            finally
            {
                archive.Close();
            }
        }
    }
}
