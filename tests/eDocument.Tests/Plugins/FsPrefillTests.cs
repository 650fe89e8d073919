/*
 * Runs two FS prefills. The student-info prefill talks to a local HttpListener that stands in for
 * the CRUD service. The exam prefill is given an input that is too short. The listener task
 * answers a fixed list of requests in order. For each one it records the path, the Authorization
 * header and the XML query decoded from the form body, so the test can check both what the prefill
 * sent and what it wrote into the model. The listener is closed in finally, so a failing assertion
 * still frees the port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using skjema.fs;
using Xunit;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Plugins
{
    public class FsPrefillTests
    {
        /// <summary>
        /// Queries and answers both put their elements in this namespace, so every lookup on a
        /// recorded query must qualify the element name with it.
        /// </summary>
        private static readonly XNamespace Crud = "http://fsws.usit.no/schemas/crud";

        // The student-info prefill asks FS's CRUD endpoint (the customer's fs.baseUri, with its user and
        // password as Basic auth) for the student by number, then for the person by the birth date and
        // person number the answer holds, padded to 6 and 5 digits; the person's answer fills the outputs.
        [Fact]
        public async Task Student_info_prefill_builds_its_queries_and_fills_the_outputs()
        {
            // Binding to port 0 lets the OS pick a free port; the probe is stopped at once so the
            // HttpListener below can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var fs = new HttpListener();
            fs.Prefixes.Add("http://127.0.0.1:" + port + "/");
            fs.Start();
            var requests = new List<(string Path, string Auth, XDocument Query)>();
            var server = Task.Run(() =>
            {
                // The two answers are served in order, the student answer first and the person
                // answer second, and then the task ends. A third request from the prefill would
                // get no answer. The student answer holds a 5-digit birth date and a 4-digit
                // person number, so the prefill must pad them.
                foreach (string answer in new[]
                {
                    "<Student><Fodselsdato>10190</Fodselsdato><Personnr>1234</Personnr><Bibsyslanetakerid>B-9</Bibsyslanetakerid><Adresseland_Semadr>NO</Adresseland_Semadr></Student>",
                    "<Person><Fornavn>Kari</Fornavn><Etternavn>Nordmann</Etternavn><Emailadresse>kari@uni.example</Emailadresse><Emailadresse_Privat>kari@example.org</Emailadresse_Privat></Person>"
                })
                {
                    var ctx = fs.GetContext();
                    // The body is a form post of the shape xml=<escaped XML>, so the prefix is cut
                    // off and the rest is unescaped before parsing.
                    string body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    requests.Add((ctx.Request.Url.AbsolutePath, ctx.Request.Headers["Authorization"],
                        XDocument.Parse(Uri.UnescapeDataString(body.Substring("xml=".Length)))));
                    // Each answer is wrapped in a doSelectResponse root in the CRUD namespace, the
                    // envelope the prefill reads its result from.
                    byte[] bytes = Encoding.UTF8.GetBytes("<doSelectResponse xmlns='http://fsws.usit.no/schemas/crud'>" + answer + "</doSelectResponse>");
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                TextBox studentNr, fnr, firstName, email;
                // Each Field(out ...) adds a text box to the page and hands it back: one input and
                // three outputs.
                new FormBuilder().Form().Page().Field(out studentNr).Field(out fnr).Field(out firstName).Field(out email);
                var prefill = new FsStudentInfoPrefill();
                Prefill.Using(prefill).Input(studentNr)
                    .Output(FsStudentInfoPrefill.PrefillOutput.Fødselsnummer, fnr)
                    .Output(FsStudentInfoPrefill.PrefillOutput.Fornavn, firstName)
                    .Output(FsStudentInfoPrefill.PrefillOutput.Email, email);
                // Only the input gets a value, so the outputs start empty and the assertions show
                // the prefill filled them.
                CoreModel model = new ModelBuilder().SetValue(studentNr, "12345");
                // The consumer's JSON properties carry the fs section; its baseUri points at the
                // local listener and its user and password become the Basic credentials.
                var context = new PrefillIntegrationContext(model)
                {
                    Consumer = new eDocument.Core.Consumer
                    {
                        JsonProperties = "{\"fs\":{\"baseUri\":\"http://127.0.0.1:" + port + "/\",\"username\":\"fsuser\",\"password\":\"fspass\"}}"
                    }
                };

                await prefill.Trigger(context);
                // Awaiting the server after the prefill ensures both requests were recorded before
                // the list is read, and brings up any exception from the listener task.
                await server;

                Assert.All(requests, r => Assert.Equal("/fsrest/rest/crud/selectMany", r.Path));
                // Basic auth is the base64 of the ASCII string "user:password".
                Assert.All(requests, r => Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("fsuser:fspass")), r.Auth));
                Assert.Equal("12345", (string)requests[0].Query.Root.Element(Crud + "Student").Element(Crud + "Studentnr_Tildelt"));
                XElement person = requests[1].Query.Root.Element(Crud + "Person");
                // The padding: "10190" becomes "010190" (6 digits) and "1234" becomes "01234" (5
                // digits).
                Assert.Equal(("010190", "01234"), ((string)person.Element(Crud + "Fodselsdato"), (string)person.Element(Crud + "Personnr")));
                // The identity number is the padded birth date followed by the padded person
                // number: "010190" + "01234" = "01019001234".
                Assert.Equal("01019001234", fnr.GetStringValue(model, null));
                Assert.Equal("Kari", firstName.GetStringValue(model, null));
                Assert.Equal("kari@uni.example", email.GetStringValue(model, null));
            }
            finally
            {
                fs.Close();
            }
        }

        // A mistyped identity number of 10 digits is refused on its input with the length message.
        [Fact]
        public async Task Exam_prefill_refuses_an_identity_number_shorter_than_11_digits()
        {
            TextBox fnr;
            CheckBoxList exams;
            new FormBuilder().Form().Page().Field(out fnr).Field(out exams);
            var prefill = new FsMeldtTilEksamenPrefill();
            Prefill.Using(prefill).Input(fnr).Output(FsMeldtTilEksamenPrefill.PrefillOutput.EksamensEmner, exams);
            // "0101901234" has 10 digits, one short of the 11 required.
            CoreModel model = new ModelBuilder().SetValue(fnr, "0101901234");

            // The context has no Consumer and no listener runs, so the refusal is reached without
            // any FS settings.
            await prefill.Trigger(new PrefillIntegrationContext(model));

            // The error is stored as meta on a field id made of the input's id plus "_error",
            // keyed by the prefill's id.
            Assert.Equal("Fødsels og personnummeret er ikke 11 siffer", model.GetMeta(new FieldIdentificator(fnr.Id + "_error"), prefill.Id));
        }
    }
}
