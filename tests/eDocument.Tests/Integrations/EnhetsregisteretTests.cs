/*
 * Checks organisation-number validation and the register lookup a form runs through
 * WebMethodFactory and EnhetsregisteretService. The lookup tests write a Web.config whose
 * valnotec.url points at a local HttpListener on a free port. They give a separate application
 * domain Mono's hosting keys so that it reads that config, run Lookup or LookupTwice inside it,
 * and read the result back as a string under "failure". The listener answers with SOAP envelopes
 * built by Reply.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using eDocument.ValnoTec;
using eDocument.ValnoTec.Data;
using eDocument.ValnoTec.WebMethods;
using Xunit;

namespace eDocument.Tests.Integrations
{
    public class EnhetsregisteretTests
    {
        [Fact]
        public void Org_number_check_accepts_the_modulus_11_number_and_refuses_others()
        {
            // Worked check: weights 3,2,7,6,5,4,3,2 on the first eight digits sum to 138, 138 mod
            // 11 is 6, and 11 − 6 = 5, which matches the last digit.
            Assert.True(OrgNoChecker.IsValid("123456785"));
            Assert.False(OrgNoChecker.IsValid("123456789"));   // wrong check digit
            // 4 × 3 = 12 and the other digits add nothing, so 12 mod 11 is 1 and 11 − 1 would be
            // the two-digit value 10.
            Assert.False(OrgNoChecker.IsValid("400000000"));   // remainder 1: no check digit exists
            Assert.False(OrgNoChecker.IsValid("12345678"));
            Assert.False(OrgNoChecker.IsValid("12345678A"));
            // Null is an error here, not a false result.
            Assert.Throws<ArgumentNullException>(() => OrgNoChecker.IsValid(null));
        }

        /// <summary>
        /// Binding to port 0 lets the operating system pick an unused port, which is read back and
        /// released for the caller to bind.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        // The register's reply: the grunndata document as the string result of an RPC call.
        private static string Reply(string operation, string grunndata) =>
            "<soap:Envelope xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/' xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'>" +
            "<soap:Body><ns1:" + operation + "Response xmlns:ns1='http://www.valnotec.no/webservices' soap:encodingStyle='http://schemas.xmlsoap.org/soap/encoding/'>" +
            "<Result xsi:type='xsd:string'>" + SecurityElement.Escape(grunndata) + "</Result></ns1:" + operation + "Response></soap:Body></soap:Envelope>";

        // A form's Enhetsregisteret lookup as the controls run it: the factory picks the register call
        // for the detail, the call goes to the register (a local stand-in set by "valnotec.url"), and
        // the detail is read from the answer. An unknown number comes back as a failed status.
        [Fact]
        public void Lookup_reads_the_company_name_from_the_register_answer()
        {
            // The same port goes into both the Web.config URL and the listener prefix, so the
            // service's requests reach this listener.
            int port = FreePort();
            // The setting lives in the web application's Web.config, as on a server.
            string site = Path.Combine(Path.GetTempPath(), "valnotec-" + Guid.NewGuid());
            Directory.CreateDirectory(site);
            File.WriteAllText(Path.Combine(site, "Web.config"), "<configuration><appSettings><add key='valnotec.url' value='http://127.0.0.1:" + port + "/grunndataWS/'/></appSettings></configuration>");
            var register = new HttpListener();
            register.Prefixes.Add("http://127.0.0.1:" + port + "/");
            register.Start();
            // The listener answers exactly two requests, one for each Invoke in Lookup, and then
            // its task ends.
            var server = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    var ctx = register.GetContext();
                    string request = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    // The success document is returned only when the request body holds the number
                    // and both credentials as element text, hence the surrounding '>' and '<'. Any
                    // other number or credential gets the document with hovedStatus 1 and an
                    // underStatusMelding.
                    string grunndata = request.Contains(">123456785<") && request.Contains(">bruker<") && request.Contains(">hemmelig<")
                        ? "<grunndata><responseHeader tjeneste='hentBasisdata' prossessDato='2024-01-01'><orgnr>123456785</orgnr><hovedStatus>0</hovedStatus></responseHeader>" +
                          "<melding tjeneste='hentBasisdata'><navn registreringsDato='2020-01-01'><navn1>Fjord</navn1><navn2></navn2><navn3>Bakeri AS</navn3></navn></melding></grunndata>"
                        : "<grunndata><responseHeader tjeneste='hentBasisdata' prossessDato='2024-01-01'><orgnr>987654325</orgnr><hovedStatus>1</hovedStatus>" +
                          "<underStatus><underStatusMelding kode='180'>Enheten finnes ikke</underStatusMelding></underStatus></responseHeader></grunndata>";
                    // Reply escapes the grunndata XML so that it travels as the string content of
                    // Result.
                    byte[] bytes = Encoding.UTF8.GetBytes(Reply("hentBasisdata", grunndata));
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
            // An application domain set up as Mono's web host sets one up, so Web.config is read.
            AppDomain domain = AppDomain.CreateDomain("valnotec", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // These values must be in place before DoCallBack, so that Lookup runs under them.
                domain.SetData(".appPath", site + Path.DirectorySeparatorChar);
                domain.SetData(".appVPath", "/");
                domain.SetData(".appId", "valnotec-test");
                domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
                // DoCallBack runs the static Lookup inside the new domain; Lookup shares no
                // objects with this method, only the domain data.
                domain.DoCallBack(Lookup);
                var failure = (string)domain.GetData("failure");
                // A null failure means every assertion in Lookup passed; otherwise the remote
                // exception text becomes the assertion message.
                Assert.True(failure == null, failure);
                // Fails if the listener did not receive both requests within five seconds.
                Assert.True(server.Wait(5000));
            }
            finally
            {
                // The domain is unloaded before the site directory holding its Web.config is
                // deleted.
                AppDomain.Unload(domain);
                register.Close();
                Directory.Delete(site, true);
            }
        }

        // A lookup that fails (the register cannot be reached) and is asked again for the same number:
        // the number is reported as not found, and no earlier answer is taken for it.
        [Fact]
        public void A_failed_lookup_asked_again_reports_the_number_as_not_found()
        {
            string site = Path.Combine(Path.GetTempPath(), "valnotec-" + Guid.NewGuid());
            Directory.CreateDirectory(site);
            // No listener is opened on this freed port, so every call to the register fails to
            // connect.
            File.WriteAllText(Path.Combine(site, "Web.config"), "<configuration><appSettings><add key='valnotec.url' value='http://127.0.0.1:" + FreePort() + "/grunndataWS/'/></appSettings></configuration>");
            AppDomain domain = AppDomain.CreateDomain("valnotec", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData(".appPath", site + Path.DirectorySeparatorChar);
                domain.SetData(".appVPath", "/");
                domain.SetData(".appId", "valnotec-test");
                domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
                domain.DoCallBack(LookupTwice);
                var failure = (string)domain.GetData("failure");
                Assert.True(failure == null, failure);
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(site, true);
            }
        }

        /// <summary>
        /// For each detail a fresh factory builds a web method, and it is invoked twice with the
        /// same number, so the second call runs right after a failed first.
        /// </summary>
        private static void LookupTwice()
        {
            try
            {
                IWebMethod contact = new WebMethodFactory(new EnhetsregisteretService("bruker", "hemmelig")).GetWebMethod(Informations.ForetakKontaktEpostadresse);
                contact.Invoke("123456785");
                contact.Invoke("123456785");
                // After two failed calls the number counts as invalid and no email value is given.
                Assert.False(contact.IsValidOrgNo());
                Assert.Null(contact.GetValue(Informations.ForetakKontaktEpostadresse));

                // A second detail, taken through its own factory, must show the same outcome.
                IWebMethod units = new WebMethodFactory(new EnhetsregisteretService("bruker", "hemmelig")).GetWebMethod(Informations.BedriftVirksomhetOrganisasjonsnummer);
                units.Invoke("123456785");
                units.Invoke("123456785");
                Assert.False(units.IsValidOrgNo());
            }
            catch (System.Exception ex)
            {
                // Records the exception text so that the outer test can fail with it.
                AppDomain.CurrentDomain.SetData("failure", ex.ToString());
            }
        }

        private static void Lookup()
        {
            // Failures travel back as text: assertion exceptions do not cross application domains.
            try
            {
                // One factory serves both lookups below, so the second lookup runs after a
                // successful first.
                var factory = new WebMethodFactory(new EnhetsregisteretService("bruker", "hemmelig"));

                IWebMethod found = factory.GetWebMethod(Informations.ForetakNavn);
                found.Invoke("123456785");
                Assert.True(found.IsValidOrgNo());
                // The name joins navn1 and navn3 with one space; the empty navn2 adds no second
                // space.
                Assert.Equal("Fjord Bakeri AS", found.GetValue(Informations.ForetakNavn));

                IWebMethod unknown = factory.GetWebMethod(Informations.ForetakNavn);
                // The listener sends the failure document for this number.
                unknown.Invoke("987654325");
                Assert.False(unknown.IsValidOrgNo());
                Assert.Null(unknown.GetValue(Informations.ForetakNavn));
                // The error message carries the underStatusMelding text from the register's
                // responseHeader.
                Assert.Equal("Enheten finnes ikke", unknown.WebMethodResult.ErrorMessage.UnderStatusMelding);
            }
            catch (System.Exception ex)
            {
                AppDomain.CurrentDomain.SetData("failure", ex.ToString());
            }
        }
    }
}
