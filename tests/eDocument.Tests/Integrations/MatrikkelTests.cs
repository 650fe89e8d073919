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
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.Integration.Matrikkel;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;
using X509Certificate2 = System.Security.Cryptography.X509Certificates.X509Certificate2;

namespace eDocument.Tests.Integrations
{
    public class MatrikkelTests
    {
        // The register's web services on 127.0.0.1 over HTTPS (the jobs' binding asks for transport
        // security with Basic auth): a 401 with a Basic challenge to a request without credentials,
        // the given SOAP body to one with them.
        private sealed class RegisterStandIn
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            private readonly X509Certificate2 _certificate = SelfSigned();
            public readonly List<string> Requests = new List<string>();
            public readonly List<string> Authorizations = new List<string>();
            public string Answer;
            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public void Start()
            {
                _listener.Start();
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
                    ssl.AuthenticateAsServer(_certificate, false, SslProtocols.Tls12, false);
                    while (true)
                    {
                        var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        string requestLine = ReadLine(ssl);
                        if (string.IsNullOrEmpty(requestLine)) return;
                        string line;
                        while (!string.IsNullOrEmpty(line = ReadLine(ssl)))
                            headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
                        if (headers.TryGetValue("Expect", out var expect) && expect.StartsWith("100"))
                            Write(ssl, "HTTP/1.1 100 Continue\r\n\r\n");
                        int length = headers.TryGetValue("Content-Length", out var l) ? int.Parse(l) : 0;
                        var body = new byte[length];
                        for (int read = 0; read < length;) read += ssl.Read(body, read, length - read);
                        if (!headers.TryGetValue("Authorization", out var authorization))
                        {
                            Write(ssl, "HTTP/1.1 401 Unauthorized\r\nWWW-Authenticate: Basic realm=\"matrikkel\"\r\nContent-Length: 0\r\n\r\n");
                            continue;
                        }
                        lock (Requests) { Requests.Add(Encoding.UTF8.GetString(body)); Authorizations.Add(authorization); }
                        byte[] answer = Encoding.UTF8.GetBytes(
                            "<s:Envelope xmlns:s='http://schemas.xmlsoap.org/soap/envelope/'><s:Body>" + Answer + "</s:Body></s:Envelope>");
                        Write(ssl, "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + answer.Length + "\r\n\r\n");
                        ssl.Write(answer, 0, answer.Length);
                        ssl.Flush();
                    }
                }
            }

            private static string ReadLine(Stream stream)
            {
                var line = new StringBuilder();
                int b;
                while ((b = stream.ReadByte()) >= 0 && b != '\n')
                    if (b != '\r') line.Append((char)b);
                return b < 0 && line.Length == 0 ? null : line.ToString();
            }

            private static void Write(Stream stream, string text)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(text);
                stream.Write(bytes, 0, bytes.Length);
                stream.Flush();
            }

            private static X509Certificate2 SelfSigned()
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
                certificateGenerator.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                certificateGenerator.SetNotAfter(DateTime.UtcNow.AddDays(1));
                certificateGenerator.SetPublicKey(keys.Public);
                Org.BouncyCastle.X509.X509Certificate certificate = certificateGenerator.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private, random));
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
            var register = new RegisterStandIn
            {
                Answer = "<m:findTekstelementerForAutoutfyllingResponse xmlns:m='http://matrikkel.statkart.no/matrikkelapi/wsapi/v1/service/matrikkelsok'>" +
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
                var items = (await new MatrikkelAutocomplete().GetItems(new AutocompleteSource.GetItemsRequest { Value = "Storgata", Customer = customer })).ToList();

                Assert.Equal(new[] { "Storgata 1, 0155 Oslo", "Storgata 10, 0155 Oslo" }, items.Select(i => i.Value.Trim()));
                Assert.Contains("<sokeStreng", register.Requests.Single());
                Assert.Contains(">Storgata<", register.Requests.Single());
                Assert.Contains(">VEGADRESSE<", register.Requests.Single());
                Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("kommune:hemmelig")), register.Authorizations.Single());
            }
            finally
            {
                register.Stop();
            }
        }
    }
}
