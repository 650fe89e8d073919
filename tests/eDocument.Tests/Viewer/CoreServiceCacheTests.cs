/*
 * Tests caching of template lookups in two clients of the document server, both run against
 * Server, an HttpListener that answers SOAP calls and counts them. The first test drives
 * CoreService inside the request from WebHost.NewRequest and uses the call count to show which
 * lookups reach the server. The second builds the viewer's TemplateRepository by reflection over
 * an in-memory ICacheWrapper, on a request that carries session state. Each test clears
 * HttpContext.Current in finally, so the request it set up does not carry into later tests.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using eDocument.Core.Services;
using eDocument.Viewer.Model;
using eDocument.Viewer.Model.Context.Cache;
using Xunit;

namespace eDocument.Tests.Viewer
{
    public class CoreServiceCacheTests
    {
        // A local stand-in for the server's CoreService.asmx: answers GetEDocumentTemplate with the
        // template's JSON (or with the answer given) and counts the calls.
        private sealed class Server : IDisposable
        {
            private readonly HttpListener _listener = new HttpListener();
            private readonly Thread _thread;
            /// <summary>
            /// Incremented with Interlocked on the serving thread and read by the test after each
            /// call has returned.
            /// </summary>
            public int Calls;
            /// <summary>
            /// The SOAPAction header of the latest call, quotes included.
            /// </summary>
            public string LastSoapAction;
            public string Url { get; }
            /// <summary>
            /// When set, this replaces the whole content of the SOAP body; otherwise each call gets
            /// a successful GetEDocumentTemplate answer.
            /// </summary>
            private readonly string _answer;

            public Server(string answer = null)
            {
                _answer = answer;
                // Port 0 lets the system pick a free port; the probe is stopped again so
                // HttpListener can bind that port.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                // The trailing slash is required for a listener prefix; the same Url is given to
                // the services as their endpoint.
                Url = "http://127.0.0.1:" + port + "/api/";
                _listener.Prefixes.Add(Url);
                _listener.Start();
                // A background thread never keeps the test process alive.
                _thread = new Thread(Serve) { IsBackground = true };
                _thread.Start();
            }

            private void Serve()
            {
                // Handles one call at a time until the listener is closed.
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose has closed the listener, and the thread ends.
                    try { context = _listener.GetContext(); } catch { return; }
                    Interlocked.Increment(ref Calls);
                    LastSoapAction = context.Request.Headers["SOAPAction"];
                    string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                    // 12 is the length of "<TemplateID>" and 36 the length of a Guid in its
                    // default form, so the requested id is copied as it is and echoed in the JSON.
                    string id = request.Substring(request.IndexOf("<TemplateID>") + 12, 36);
                    string body =
                        "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                        "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
                        (_answer ?? "<GetEDocumentTemplateResponse xmlns=\"http://docservice.example/\"><GetEDocumentTemplateResult>" +
                        "<IsSuccess>true</IsSuccess><Json>{\"id\":\"" + id + "\"}</Json>" +
                        "</GetEDocumentTemplateResult></GetEDocumentTemplateResponse>") + "</soap:Body></soap:Envelope>";
                    byte[] bytes = Encoding.UTF8.GetBytes(body);
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                // Closing also unblocks the waiting GetContext, which ends the serving thread.
                _listener.Close();
            }
        }

        // Within a web request, a template fetched once is served from the ASP.NET cache; another
        // template (or the same one without JSON) is a separate entry and goes to the server.
        [Fact]
        public void A_template_fetched_once_is_served_from_the_cache()
        {
            using (var server = new Server())
            {
                WebHost.NewRequest("http://localhost/form.aspx");
                try
                {
                    // A cacheDurationMinutes of 5 turns caching on for this service.
                    var service = new CoreService("consumer", "secret", server.Url, cacheDurationMinutes: 5);
                    Guid first = Guid.NewGuid(), second = Guid.NewGuid();

                    var fetched = service.GetEDocumentTemplate(first, loadJson: true);
                    var cached = service.GetEDocumentTemplate(first, loadJson: true);

                    Assert.True(fetched.IsSuccess);
                    Assert.Equal("{\"id\":\"" + first + "\"}", cached.Json);
                    // Assert.Same shows that the second call returned the very object the first
                    // one fetched.
                    Assert.Same(fetched, cached);
                    Assert.Equal(1, server.Calls);
                    // The SOAPAction names the GetEDocumentTemplate operation in the server's
                    // namespace.
                    Assert.Equal("\"http://docservice.example/GetEDocumentTemplate\"", server.LastSoapAction);

                    Assert.Equal("{\"id\":\"" + second + "\"}", service.GetEDocumentTemplate(second, loadJson: true).Json);
                    service.GetEDocumentTemplate(first, loadJson: false);
                    // Three calls: first (1), second (2), and first without JSON (3), because each
                    // of these is its own cache entry.
                    Assert.Equal(3, server.Calls);
                }
                finally
                {
                    // Clears the request set up above.
                    HttpContext.Current = null;
                }
            }
        }

        /// <summary>
        /// Dictionary-backed cache: Insert overwrites and ignores expiration and priority, and Get
        /// gives null for a missing key, so entries last for the whole test.
        /// </summary>
        private sealed class Cache : System.Collections.Generic.Dictionary<string, object>, ICacheWrapper
        {
            public object Get(string key) { return TryGetValue(key, out var value) ? value : null; }
            public void Insert(string key, object value, DateTime absoluteExpiration, TimeSpan slidingExpiration, CacheItemPriority priority) { this[key] = value; }
        }

        // The viewer's template repository: a lookup the server refuses is refused again from the cache for the same
        // instance, and another instance's lookup still goes to the server.
        [Fact]
        public void A_refused_template_lookup_is_answered_from_the_cache_for_that_instance_only()
        {
            using (var server = new Server("<GetTemplateResponse xmlns=\"http://docservice.example/\"><GetTemplateResult><IsSuccess>false</IsSuccess><Message>not found</Message></GetTemplateResult></GetTemplateResponse>"))
            {
                // The request gets an in-process session container with id "s" and a 20-minute
                // timeout.
                SessionStateUtility.AddHttpSessionStateToContext(WebHost.NewRequest("http://localhost/Default.aspx"), new HttpSessionStateContainer("s",
                    new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                try
                {
                    // TemplateRepository is looked up by its full name in the viewer's assembly
                    // and created with the configuration, the dictionary cache and null.
                    var repository = (ITemplateRepository)Activator.CreateInstance(typeof(ViewerModel).Assembly.GetType("eDocument.Viewer.Model.Context.Cache.TemplateRepository", true),
                        new ViewerModel.Configuration { Url = server.Url, TimeoutMilliseconds = 10000, CacheTemplate = 5 }, new Cache(), null);
                    Guid instance = Guid.NewGuid();

                    // The server answers not found, so the lookup returns null.
                    Assert.Null(repository.GetTemplateVersionByInstanceId(instance, out var info, null));
                    // The same instance is refused again, and info carries the server's message
                    // although no second call was made.
                    Assert.Null(repository.GetTemplateVersionByInstanceId(instance, out info, null));
                    Assert.Equal("not found", info.Message);
                    Assert.Equal(1, server.Calls);

                    // Another instance is not covered by the cached refusal and goes to the
                    // server.
                    repository.GetTemplateVersionByInstanceId(Guid.NewGuid(), out info, null);
                    Assert.Equal(2, server.Calls);
                }
                finally
                {
                    // Clears the request that carries the session.
                    HttpContext.Current = null;
                }
            }
        }
    }
}
