using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Serialization;
using eDocument.Core.Fluent;
using eDocument.DOM;
using eDocument.Viewer.Controls;
using eDocument.Viewer.Model;
using eDocument.Viewer.Services;
using Xunit;
using Section = eDocument.Viewer.Controls.Section;
using TextBox = eDocument.Controls.TextBox;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Viewer
{
    public class ViewerModelTests
    {
        // A local stand-in for the server's ViewerService.asmx: answers each call with the response
        // the viewer's client reads, the template being a small form of two pages.
        internal sealed class Server : IDisposable
        {
            private const string Ns = "http://docservice.example/";
            private readonly HttpListener _listener = new HttpListener();
            private readonly Thread _thread;
            public readonly Guid TemplateId = Guid.NewGuid();
            private readonly byte[] _form;
            public string Url { get; }

            public Server(priroRo form)
            {
                _form = form.BinarySerialize();
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                Url = "http://127.0.0.1:" + port + "/";
                _listener.Prefixes.Add(Url);
                _listener.Start();
                _thread = new Thread(Serve) { IsBackground = true };
                _thread.Start();
            }

            private object Answer(string method)
            {
                var response = (Response)Activator.CreateInstance(typeof(ViewerService).GetMethod(method).ReturnType);
                response.IsSuccess = true;
                if (response is GetConsumerContextResponse consumer)
                    consumer.ConsumerContext = new ConsumerContext { Consumer = new eDocument.Viewer.Services.Consumer { ConsumerID = Guid.NewGuid(), Username = "kommune", Name = "Kommunen" } };
                if (response is GetEDocumentTemplateResponse template)
                {
                    template.eDocumentTemplate = new eDocumentTemplate
                    {
                        eDocumentTemplateID = TemplateId, eDocumentTemplateVersionID = Guid.NewGuid(), Name = "Søknad", FormID = "soknad", VersionNumber = 1,
                        ForwardValidationMode = ValidationModes.Strict
                    };
                    template.Binary = _form;
                }
                if (response is GetZipCodesResponse zipCodes)
                    zipCodes.ZipCodes = new ZipCode[0];
                return response;
            }

            private void Serve()
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = _listener.GetContext(); } catch { return; }
                    string method = context.Request.Headers["SOAPAction"].Trim('"').Substring(Ns.Length);
                    new StreamReader(context.Request.InputStream).ReadToEnd();
                    var answer = Answer(method);
                    var body = new StringBuilder();
                    using (var writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    {
                        writer.WriteStartElement("soap", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
                        writer.WriteStartElement("soap", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
                        writer.WriteStartElement(method + "Response", Ns);
                        new XmlSerializer(answer.GetType(), new XmlRootAttribute(method + "Result") { Namespace = Ns }).Serialize(writer, answer);
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                }
            }

            public void Dispose()
            {
                _listener.Close();
            }
        }

        // The host's page: the viewer model, its section, the section's errors and the button to the
        // next page.
        private sealed class ViewerPage : Page
        {
            protected override void OnInit(EventArgs e)
            {
                var form = new HtmlForm { ID = "form" };
                var errors = new SectionErrors { ID = "errors" };
                form.Controls.Add(new ViewerModel { ID = "viewer", ViewerSectionErrors = errors });
                form.Controls.Add(errors);
                form.Controls.Add(new Section { ID = "section" });
                form.Controls.Add(new NavigatorButton { ID = "next", ButtonAction = NavigatorButtonAction.MoveNext });
                Controls.Add(form);
                base.OnInit(e);
            }
        }

        // A browser's request to the page: a GET, or a POST of the page's form.
        private sealed class Request : SimpleWorkerRequest
        {
            private static readonly string Site = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "eDocument.Tests.Site") + "/";
            private readonly byte[] _body;

            public Request(string query, string body, TextWriter output) : base("/", Site, "viewer.aspx", query, output)
            {
                _body = body == null ? null : Encoding.UTF8.GetBytes(body);
            }

            public override string MapPath(string virtualPath) => System.IO.Path.Combine(Site, virtualPath.TrimStart('/'));

            public override string GetHttpVerbName() => _body == null ? "GET" : "POST";

            public override string GetKnownRequestHeader(int index)
            {
                if (_body != null && index == HeaderContentType) return "application/x-www-form-urlencoded";
                if (_body != null && index == HeaderContentLength) return _body.Length.ToString();
                return base.GetKnownRequestHeader(index);
            }

            public override byte[] GetPreloadedEntityBody() => _body;

            public override bool IsEntireEntityBodyIsPreloaded() => _body != null;
        }

        // One user's browser on the viewer: the same session across its requests.
        private sealed class Browser
        {
            private readonly HttpSessionStateContainer _session = new HttpSessionStateContainer("viewer", new SessionStateItemCollection(),
                new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false);
            private readonly string _query;
            public string Html;

            public Browser(Server server)
            {
                var settings = eDocument.Core.Services.Properties.Settings.Default;
                settings["eDocumentServerUrl"] = server.Url;
                settings["ConsumerUsername"] = "kommune";
                settings["ConsumerPassword"] = "hemmelig";
                _query = "eDocumentTemplateID=" + server.TemplateId;
                WebHost.NewRequest("http://localhost/viewer.aspx");
                Run(null);
            }

            private void Run(string body)
            {
                var output = new StringWriter();
                var context = new HttpContext(new Request(_query, body, output));
                HttpContext.Current = context;
                try
                {
                    SessionStateUtility.AddHttpSessionStateToContext(context, _session);
                    new ViewerPage().ProcessRequest(context);
                    context.Response.Flush();
                }
                finally
                {
                    HttpContext.Current = null;
                }
                Html = output.ToString();
            }

            // Posts the page back as the link of the given control does: every input of the form in
            // the page's order, as a browser sends them, with the given values typed in.
            public void Click(string target, params (string Name, string Value)[] typed)
            {
                var fields = new List<KeyValuePair<string, string>>();
                foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
                {
                    var name = Regex.Match(input.Value, "name=\"([^\"]*)\"");
                    if (!name.Success) continue;
                    var value = Regex.Match(input.Value, "value=\"([^\"]*)\"");
                    fields.Add(new KeyValuePair<string, string>(name.Groups[1].Value, value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : ""));
                }
                var values = typed.ToDictionary(t => t.Name, t => t.Value);
                values["__EVENTTARGET"] = target;
                Run(string.Join("&", fields.Select(f => f.Key + "=" + HttpUtility.UrlEncode(values.TryGetValue(f.Key, out var v) ? v : f.Value))));
            }
        }

        internal static priroRo SmallForm()
        {
            priroRo form;
            TextBox name, address;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("person", "Person")
                        .Field("name", out name)
                    .Page("address", "Adresse")
                        .Field("address", out address);
            name.Caption = "Navn";
            name.Required = true;
            address.Caption = "Adresse";
            return form;
        }

        // A new instance of a template (its id in the query, as a link to the viewer gives it) opens
        // on the template's first page, its fields as the inputs of the page's form.
        [Fact]
        public void A_new_instance_shows_the_first_page_with_its_fields()
        {
            using (var server = new Server(SmallForm()))
            {
                var browser = new Browser(server);

                Assert.Contains(">Navn *</span>", browser.Html);
                Assert.Contains("<input type=\"text\" maxlength=\"100\" name=\"section$name$name\"", browser.Html);
                Assert.DoesNotContain("Adresse", browser.Html);
            }
        }

        // The button to the next page validates the page first: a required field left empty keeps
        // the user on the page with its message; filled in, the next page follows.
        [Fact]
        public void Moving_on_validates_the_page()
        {
            using (var server = new Server(SmallForm()))
            {
                var browser = new Browser(server);

                browser.Click("next$ctl00", ("section$name$name", ""));
                Assert.Contains("Navn is required.", browser.Html);
                Assert.Contains("name=\"section$name$name\"", browser.Html);
                Assert.DoesNotContain("Adresse", browser.Html);

                browser.Click("next$ctl00", ("section$name$name", "Kari Nordmann"));
                Assert.DoesNotContain("is required", browser.Html);
                Assert.Contains(">Adresse</span>", browser.Html);
                Assert.DoesNotContain("name=\"section$name$name\"", browser.Html);
            }
        }
    }
}
