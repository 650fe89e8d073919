using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using ConsoleKulturNav;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using Xunit;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Plugins
{
    public class KulturNavTests
    {
        // A KulturNav prefill asks the registry (here a local listener, set by eDocument.KulturNav.Url) for
        // the concept picked in its input and offers the concepts beneath it, by their Norwegian names, as
        // the options of its output.
        [Fact]
        public async Task Prefill_offers_the_narrower_concepts_of_the_picked_one()
        {
            var registry = new HttpListener();
            registry.Prefixes.Add("http://127.0.0.1:48131/api/");
            registry.Start();
            string asked = null;
            var server = Task.Run(() =>
            {
                var ctx = registry.GetContext();
                asked = ctx.Request.Url.AbsolutePath;
                byte[] answer = Encoding.UTF8.GetBytes("{\"properties\":{\"concept.narrower\":[" +
                    "{\"value\":\"a1\",\"displayValue\":{\"no\":\"Bru\"}},{\"value\":\"a2\",\"displayValue\":{\"no\":\"Tunnel\"}}]}}");
                ctx.Response.ContentType = "application/json";
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            });
            try
            {
                TextBox type;
                DropDownList subtypes;
                new FormBuilder().Form().Page().Field(out type).Field(out subtypes);
                var prefill = new PrefillUnderliggendeObjektType();
                Prefill.Using(prefill).Input(type).Output(PrefillUnderliggendeObjektType.Output.UnderliggendeObjektType, subtypes);
                CoreModel model = new ModelBuilder().SetValue(type, "c0ffee");

                await prefill.Trigger(new PrefillIntegrationContext(model));
                await server;

                Assert.Equal("/api/c0ffee", asked);
                Assert.Equal(new[] { ("a1", "Bru"), ("a2", "Tunnel") },
                    subtypes.GetModelOptions(model, null).Select(o => (o.Name, o.Caption)).ToArray());
            }
            finally
            {
                registry.Close();
            }
        }
    }
}
