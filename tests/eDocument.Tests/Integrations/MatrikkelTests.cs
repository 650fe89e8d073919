/*
 * Tests the property-register integration against an HTTPS SOAP server on the loopback address.
 * RegisterStandIn accepts connections on background tasks and demands Basic credentials with a 401
 * first. It records every authenticated request body and Authorization header and answers with the
 * SOAP body its Answer delegate builds from the request path and body. Element, Answer and Objects
 * build those bodies in the register's namespaces by serializing the integration's own service
 * types. The autocomplete test checks one search call; the prefill test routes each call by
 * service path and by the id type named in the request, then checks the fields the prefill fills.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Integration.Matrikkel;
using eDocument.Integration.Matrikkel.Services;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using Assert = Xunit.Assert;
using Position = eDocument.Integration.Matrikkel.Services.Position;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace eDocument.Tests.Integrations
{
    public class MatrikkelTests
    {
        // The register's web services on 127.0.0.1 over HTTPS (the jobs' binding asks for transport
        // security with Basic auth): a 401 with a Basic challenge to a request without credentials,
        // to one with them the SOAP body the test gives for the service's path and the request.
        internal sealed class RegisterStandIn
        {
            /// <summary>
            /// Port 0 lets the system pick a free port, which Port reports once Start has run.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// One certificate per instance, created when the instance is built;
            /// AuthenticateAsServer needs its private key.
            /// </summary>
            private readonly X509Certificate2 _certificate = SelfSigned();
            /// <summary>
            /// Both lists are written from concurrent connection tasks under the lock on Requests.
            /// They get one entry per authenticated request, so their indexes stay in step.
            /// </summary>
            public readonly List<string> Requests = new List<string>();
            public readonly List<string> Authorizations = new List<string>();
            /// <summary>
            /// Called with the request path (second word of the request line) and the request body;
            /// returns the XML placed inside the SOAP Body.
            /// </summary>
            public Func<string, string, string> Answer;
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public void Start()
            {
                _listener.Start();
                // The accept loop runs until Stop makes AcceptTcpClient throw, which ends it. Each
                // client gets its own task, so several connections can be open at once.
                Task.Run(() =>
                {
                    while (true)
                    {
                        TcpClient client;
                        try { client = _listener.AcceptTcpClient(); } catch (Exception) { return; }
                        Task.Run(() => Serve(client));
                    }
                });
            }

            public void Stop() => _listener.Stop();

            private void Serve(TcpClient client)
            {
                using (client)
                using (var ssl = new SslStream(client.GetStream()))
                {
                    // Server side of TLS 1.2 only, with no client certificate asked for and no
                    // revocation check.
                    ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                    // Loops to serve several requests on one kept-alive connection; an empty or
                    // missing request line means the client has closed it.
                    while (true)
                    {
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        string requestLine = ReadLine(ssl);
                        if (string.IsNullOrEmpty(requestLine)) return;
                        string line;
                        // Headers are read up to the blank line. Names match regardless of case,
                        // and a repeated header keeps its last value.
                        while (!string.IsNullOrEmpty(line = ReadLine(ssl)))
                            headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                        // A client sending Expect: 100-continue holds its body back until this
                        // interim reply, so without it the body read below would stall.
                        if (headers.TryGetValue("Expect", out var expect) && expect.StartsWith("100"))
                            Write(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
                        int length = headers.TryGetValue("Content-Length", out var l) ? int.Parse(l) : 0;
                        var body = new byte[length];
                        // Read may return fewer bytes than asked, so it repeats until
                        // Content-Length bytes are in. With no Content-Length, the body is empty.
                        for (int read = 0; read < length;) read += ssl.Read(body, read, length - read);
                        // The body is consumed before the 401, so the next request on the
                        // connection starts at its request line. Content-Length 0 lets the client
                        // keep the connection and retry with credentials. The unauthenticated
                        // attempt is not recorded.
                        if (!headers.TryGetValue("Authorization", out var authorization))
                        {
                            Write(ssl, "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"matrikkel\"\r\nContent-Length: 0\r\n\r\n");
                            continue;
                        }
                        string request = Encoding.UTF8.GetString(body);
                        lock (Requests) { Requests.Add(request); Authorizations.Add(authorization); }
                        // The delegate's XML is wrapped in a SOAP 1.1 envelope. Content-Length is
                        // the UTF-8 byte count, not the character count.
                        byte[] answer = Encoding.UTF8.GetBytes(
                            "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>" + Answer(requestLine.Split(' ')[1], request) + "</s:Body></s:Envelope>");
                        Write(ssl, "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + answer.Length + "\r\n\r\n");
                        ssl.Write(answer, 0, answer.Length);
                        ssl.Flush();
                    }
                }
            }

            /// <summary>
            /// Reads byte by byte so nothing past the line is taken from the stream, leaving the
            /// body for the Read loop. CR bytes are dropped and LF ends the line. Null comes back
            /// only when the stream ends with nothing read, so a blank line gives an empty string.
            /// </summary>
            private static string ReadLine(Stream stream)
            {
                var line = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) >= 0 && b != '\n')
                    if (b != '\r') line.Append((char)b);
                return b < 0 && line.Length == 0 ? null : line.ToString();
            }

            /// <summary>
            /// Header text is ASCII; flushing pushes each piece through the TLS stream at once.
            /// </summary>
            private static void Write(Stream stream, string text)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }

            internal static X509Certificate2 SelfSigned()
            {
                var random = new SecureRandom();
                var generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(random, 2048));
                AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
                var name = new X509Name("CN=127.0.0.1");
                var certificateGenerator = new X509V3CertificateGenerator();
                certificateGenerator.SetSerialNumber(BigInteger.One);
                certificateGenerator.SetIssuerDN(name);
                certificateGenerator.SetSubjectDN(name);
                // Validity runs from a day before to a day after now, so small clock differences
                // do not matter.
                certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                certificateGenerator.SetNotAfter(DateTime.UtcNow.AddDays(1));
                certificateGenerator.SetPublicKey(keys.Public);
                Org.BouncyCastle.X509.X509Certificate certificate = certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
                // Packing key and certificate into PKCS#12 and loading that gives an
                // X509Certificate2 that carries the private key. The same string serves as alias
                // and password.
                Pkcs12Store store = new Pkcs12StoreBuilder().Build();
                store.SetKeyEntry("stand-in", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
                var pfx = new MemoryStream();
                store.Save(pfx, "stand-in".ToCharArray(), random);
                return new X509Certificate2(pfx.ToArray(), "stand-in", X509KeyStorageFlags.Exportable);
            }
        }

        // The address suggestions: the register's search service is asked for street address text
        // elements with the customer's user and password; each "type:address" hit becomes a choice.
        [Fact]
        public async Task Address_suggestions_come_from_the_register_search_service()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            // Both hits carry a type prefix before the colon; only the text after it should become
            // the choice's value.
            var register = new RegisterStandIn
            {
                Answer = (path, request) => "<m:findTekstelementerForAutoutfyllingResponse xmlns:m='http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok'>" +
                         "<m:return><d:item xmlns:d='http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain'>VEGADRESSE:Storgata 1, 0155 Oslo</d:item>" +
                         "<d:item xmlns:d='http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain'>VEGADRESSE:Storgata 10, 0155 Oslo</d:item></m:return>" +
                         "</m:findTekstelementerForAutoutfyllingResponse>"
            };
            register.Start();
            try
            {
                var customer = new eDocument.Model.Customer
                {
                    JsonProperties = "{ matrikkelen: { matrikkelUrl: 'https://127.0.0.1:" + register.Port + "/matrikkelapi/wsapi/v1/', " +
                                     "matrikkelUsername: 'kommune', matrikkelPwd: 'hemmelig' } }"
                };
                // The customer's JSON properties carry the service base URL pointing at this
                // server's port, plus the user name and password.
                var items = (await new MatrikkelAutocomplete().GetItems(new AutocompleteSource.GetItemsRequest { Value = "Storgata", Customer = customer })).ToList();

                // Values are trimmed before comparing, so whitespace around the item value is not
                // part of the check.
                Assert.Equal(new[] { "Storgata 1, 0155 Oslo", "Storgata 10, 0155 Oslo" }, items.Select(i => i.Value.Trim()));
                // The single recorded request must hold the search string and the street address
                // element type.
                Assert.Contains("<sokeStreng", register.Requests.Single());
                Assert.Contains(">Storgata<", register.Requests.Single());
                Assert.Contains(">VEGADRESSE<", register.Requests.Single());
                // The header must be Basic with base64 of user:password from the customer's
                // properties. Its presence also shows the client answered the 401 challenge.
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kommune:hemmelig")), register.Authorizations.Single());
            }
            finally
            {
                register.Stop();
            }
        }
        /// <summary>
        /// Namespaces the register's types are written in; service names are appended to Service.
        /// </summary>
        private const string Domain = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/domain";
        private const string Service = "http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/";

        // One element of an answer as the register's types write it (a subtype with its xsi:type).
        private static string Element<T>(string name, string ns, T value)
        {
            // The XmlWriter writes no declaration, so the output can be spliced into a larger
            // document. The root name and namespace are overridden, so one type can appear as
            // item, return or any other element.
            var text = new StringWriter();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = ns }).Serialize(writer, value);
            return text.ToString();
        }

        /// <summary>
        /// Wraps content in an element named operation + Response, in the namespace of the named
        /// service. For example, service store and operation getObject give getObjectResponse in
        /// Service + store.
        /// </summary>
        private static string Answer(string service, string operation, string content) =>
            "<m:" + operation + "Response xmlns:m='" + Service + service + "'>" + content + "</m:" + operation + "Response>";

        /// <summary>
        /// Each object goes out as an item in the domain namespace, all inside one return element,
        /// as a getObjects answer holds them.
        /// </summary>
        private static string Objects(params MatrikkelBubbleObject[] objects) =>
            "<m:return>" + string.Concat(objects.Select(o => Element("item", Domain, o))) + "</m:return>";

        // The address information: the address is looked up, then its property unit, the unit's
        // municipality, its parcels, their coordinate system and area remarks, each from the service
        // that holds it; the answers fill the chosen fields.
        [Fact]
        public async Task Address_information_comes_from_the_address_unit_and_parcel_services()
        {
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
            // The property unit lists its non-main parcel first, so the checks below show the main
            // parcel is chosen by its hovedteig flag, not by position.
            var unit = new Grunneiendom
            {
                id = new MatrikkelenhetId { value = 2002 },
                matrikkelnummer = new Matrikkelnummer { kommuneId = new KommuneId { value = 301 }, gardsnummer = 207, bruksnummer = 48 },
                bruksnavn = " Solbakken ",
                tinglyst = true, tinglystSpecified = true,
                teigerForMatrikkelenhet = new[]
                {
                    new TeigForMatrikkelenhet { hovedteig = false, teigId = new TeigId { value = 3004 } },
                    new TeigForMatrikkelenhet { hovedteig = true, teigId = new TeigId { value = 3003 } }
                }
            };
            // Every parcel built here points to coordinate system id 11 and area remark id 5,
            // which the getObject and getObjects branches below answer.
            Func<long, double, double, double, Teig> parcel = (id, x, y, area) => new Teig
            {
                id = new TeigId { value = id },
                lagretBeregnetAreal = area, lagretBeregnetArealSpecified = true,
                representasjonspunkt = new Representasjonspunkt
                {
                    koordinatsystemKodeId = new KoordinatsystemKodeId { value = 11 },
                    position = new Position { x = x, xSpecified = true, y = y, ySpecified = true }
                },
                teigarealmerknadIds = new[] { new ArealmerknadKodeId { value = 5 } }
            };
            var register = new RegisterStandIn
            {
                Answer = (path, request) =>
                {
                    // Takes the local name of the xsi:type on the first id or item element of the
                    // request. An element written as <id xsi:type="d:TeigId"> gives TeigId, which
                    // decides what a store call is answered with.
                    string asked = Regex.Match(request, @"<(?:\w+:)?(?:id|item)\b[^>]*type=""(?:\w+:)?(\w+)""").Groups[1].Value;
                    // Address and property-unit searches are told apart by service path. Every
                    // other call goes to the store service and is told apart by operation and
                    // asked type.
                    if (path.EndsWith("/AdresseServiceWS"))
                        return Answer("adresse", "findAdresser", "<m:return>" + Element("item", Domain + "/adresse", new AdresseId { value = 1001 }) + "</m:return>");
                    if (path.EndsWith("/MatrikkelenhetServiceWS"))
                        return Answer("matrikkelenhet", "findMatrikkelenheterForAdresse", "<m:return>" + Element("item", Domain + "/matrikkelenhet", new MatrikkelenhetId { value = 2002 }) + "</m:return>");
                    // The parcels come back with the main one second, with areas 300.5 and 512.
                    if (request.Contains("getObjects") && asked == "TeigId")
                        return Answer("store", "getObjects", Objects(parcel(3004, 1, 2, 300.5), parcel(3003, 597042.126, 6643106.5, 512)));
                    // The remark has both an nn and an nb name. The expected output is the nb one,
                    // even though nn comes first.
                    if (request.Contains("getObjects") && asked == "ArealmerknadKodeId")
                        return Answer("store", "getObjects", Objects(new ArealmerknadKode
                        {
                            navn = new[] { new LocalizedStringEntry { key = "nn", value = "Uviss grense" }, new LocalizedStringEntry { key = "nb", value = "Usikker grense" } }
                        }));
                    // Single getObject calls: the unit, its municipality and the coordinate system
                    // code.
                    MatrikkelBubbleObject answer =
                        asked == "MatrikkelenhetId" ? unit :
                        asked == "KommuneId" ? new Kommune { kommunenummer = "0301", kommunenavn = "Oslo" } :
                        asked == "KoordinatsystemKodeId" ? new KoordinatsystemKode { epsgKode = 25832, epsgKodeSpecified = true } : (MatrikkelBubbleObject)null;
                    return Answer("store", "getObject", Element("return", Service + "store", answer));
                }
            };
            register.Start();
            try
            {
                TextBox address, municipality, farm, holding, name, type, registered, coordinates, remarks, area;
                // Ten text fields: the address input and nine outputs wired below.
                new FormBuilder().Form().Page().Field(out address).Field(out municipality).Field(out farm).Field(out holding)
                    .Field(out name).Field(out type).Field(out registered).Field(out coordinates).Field(out remarks).Field(out area);
                var prefill = new MatrikkelPrefillAddressInfo();
                // Binds the address field as input and each output kind to its field; Trigger
                // later writes the results into the model.
                Prefill.Using(prefill).Input(address)
                    .Output(MatrikkelPrefillAddressInfo.Output.Kommune, municipality).Output(MatrikkelPrefillAddressInfo.Output.Gårdsnummer, farm)
                    .Output(MatrikkelPrefillAddressInfo.Output.Bruksnummer, holding).Output(MatrikkelPrefillAddressInfo.Output.Brukernavn, name)
                    .Output(MatrikkelPrefillAddressInfo.Output.Type, type).Output(MatrikkelPrefillAddressInfo.Output.Tinglyst, registered)
                    .Output(MatrikkelPrefillAddressInfo.Output.Koordinater, coordinates).Output(MatrikkelPrefillAddressInfo.Output.Arealmerknader, remarks)
                    .Output(MatrikkelPrefillAddressInfo.Output.ArealHistoriskOppgittAreal, area);
                // The builder is assigned straight to CoreModel, so it converts implicitly.
                CoreModel model = new ModelBuilder().SetValue(address, "Storgata 5B, 0155 Oslo");
                var customer = new eDocument.Model.Customer
                {
                    JsonProperties = "{ matrikkelen: { matrikkelUrl: 'https://127.0.0.1:" + register.Port + "/matrikkelapi/wsapi/v1/', " +
                                     "matrikkelUsername: 'kommune', matrikkelPwd: 'hemmelig' } }"
                };

                // One call drives the whole lookup chain; the customer supplies URL and
                // credentials as in the autocomplete test.
                await prefill.Trigger(new PrefillIntegrationContext(model) { Consumer = customer });

                // The first request is the address search. Removing the default namespace
                // declaration lets a plain text match find the street-name element, whose expected
                // content keeps its trailing space.
                Assert.Contains("<adressenavn>Storgata </adressenavn>", register.Requests[0].Replace(" xmlns=\"" + Domain + "/adresse\"", ""));
                // Expected results traced from the answers: municipality number and name joined by
                // a space, gardsnummer and bruksnummer as numbers, bruksnavn with its spaces
                // trimmed, the unit's type name, and tinglyst true shown as Ja.
                Assert.Equal("0301 Oslo", municipality.GetStringValue(model, null));
                Assert.Equal("207", farm.GetStringValue(model, null));
                Assert.Equal("48", holding.GetStringValue(model, null));
                Assert.Equal("Solbakken", name.GetStringValue(model, null));
                Assert.Equal("Grunneiendom", type.GetStringValue(model, null));
                Assert.Equal("Ja", registered.GetStringValue(model, null));
                // The main parcel 3003 gives the coordinates: x rounded to two decimals
                // (597042.126 becomes 597042.13), then the EPSG code from the coordinate system in
                // parentheses. Commas become dots so the check holds whatever decimal separator
                // the culture uses.
                Assert.Equal("597042.13 6643106.5(25832)", coordinates.GetStringValue(model, null).Replace(',', '.'));
                Assert.Equal("Usikker grense", remarks.GetStringValue(model, null).Trim());
                // The area is the sum over both parcels, 300.5 + 512 = 812.5, not the main
                // parcel's alone.
                Assert.Equal("812.5", area.GetStringValue(model, null).Replace(',', '.'));
                // Every recorded request, across all services, carried the same Basic credentials.
                Assert.All(register.Authorizations, a => Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kommune:hemmelig")), a));
            }
            finally
            {
                // Stopping ends the accept loop and frees the port even when a check above fails.
                register.Stop();
            }
        }
    }
}
