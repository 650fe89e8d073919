/*
 * Drives three KulturNav prefills against a local HttpListener on the registry's prefix, with a
 * background task answering each request with fixed concept JSON. Each test builds a form with an
 * input field and an output drop-down, sets the picked concept's id in the model, and triggers the
 * prefill directly or through ExecutionRunner. It then reads the options the prefill left on the
 * output in the model. Two of the tests record the request paths so they can check which concept
 * was asked for. Every test closes its listener in finally so the next one can bind the same
 * prefix.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using ConsoleKulturNav;
using eDocument.Controls;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;
using eDocument.DOM;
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
            // The prefix must match the registry URL the prefill uses. All three tests can bind it
            // because xUnit runs a class's tests one after another and each test closes its
            // listener.
            var registry = new HttpListener();
            registry.Prefixes.Add("http://127.0.0.1:48131/api/");
            registry.Start();
            string asked = null;
            // Serves exactly one request and ends; awaiting this task after the trigger waits
            // until that request has been answered.
            var server = Task.Run(() =>
            {
                var ctx = registry.GetContext();
                asked = ctx.Request.Url.AbsolutePath;
                // Two narrower concepts, a1 and a2, each with a Norwegian display value; the test
                // expects them back as option names and captions in this order.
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
                // type holds the picked concept's id and is the prefill's input; subtypes is the
                // drop-down that receives the options.
                new FormBuilder().Form().Page().Field(out type).Field(out subtypes);
                var prefill = new PrefillUnderliggendeObjektType();
                Prefill.Using(prefill).Input(type).Output(PrefillUnderliggendeObjektType.Output.UnderliggendeObjektType, subtypes);
                // The value set here becomes the last path segment asked for: "c0ffee" gives
                // /api/c0ffee.
                CoreModel model = new ModelBuilder().SetValue(type, "c0ffee");

                await prefill.Trigger(new PrefillIntegrationContext(model));
                // Awaiting the server makes sure asked has been written before the asserts read
                // it, and any exception thrown inside the task surfaces here.
                await server;

                Assert.Equal("/api/c0ffee", asked);
                // Options are read with no row given, in the order the registry listed the
                // concepts.
                Assert.Equal(new[] { ("a1", "Bru"), ("a2", "Tunnel") },
                    subtypes.GetModelOptions(model, null).Select(o => (o.Name, o.Caption)).ToArray());
            }
            finally
            {
                registry.Close();
            }
        }

        // The Funksjon prefill offers the concepts beneath one fixed child of the picked concept; that child
        // having none beneath it, it offers none.
        [Fact]
        public async Task Funksjon_prefill_offers_nothing_for_a_child_without_narrower_concepts()
        {
            var registry = new HttpListener();
            registry.Prefixes.Add("http://127.0.0.1:48131/api/");
            registry.Start();
            var server = Task.Run(() =>
            {
                // Answers exactly two requests: the picked concept's path gets one narrower
                // concept, and any other path gets properties without concept.narrower.
                for (var i = 0; i < 2; i++)
                {
                    var ctx = registry.GetContext();
                    byte[] answer = Encoding.UTF8.GetBytes(ctx.Request.Url.AbsolutePath == "/api/c0ffee"
                        ? "{\"properties\":{\"concept.narrower\":[{\"value\":\"7e15a564-a63c-4361-960c-a6aa13dae2d6\",\"displayValue\":{\"no\":\"Funksjon\"}}]}}"
                        : "{\"properties\":{}}");
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                TextBox type;
                DropDownList functions;
                new FormBuilder().Form().Page().Field(out type).Field(out functions);
                var prefill = new PrefillFunksjon();
                Prefill.Using(prefill).Input(type).Output(PrefillFunksjon.Output.Funksjon, functions);
                CoreModel model = new ModelBuilder().SetValue(type, "c0ffee");

                await prefill.Trigger(new PrefillIntegrationContext(model));
                await server;

                // A concept JSON without concept.narrower yields an empty option list rather than
                // an error.
                Assert.Empty(functions.GetModelOptions(model, null));
            }
            finally
            {
                registry.Close();
            }
        }

        // The Objekt prefill, run by the engine at the form's set-up, first clears its output in the rows of
        // the form's page group, then offers, for this one lookup input, only the first concept beneath it;
        // in a validation run it asks the registry nothing and leaves the options as they are; a change of the
        // lookup field clears the rows again.
        [Fact]
        public async Task Objekt_prefill_clears_the_group_rows_at_set_up_and_on_a_change_and_does_nothing_in_a_validation_run()
        {
            var registry = new HttpListener();
            registry.Prefixes.Add("http://127.0.0.1:48131/api/");
            registry.Start();
            var asked = new List<string>();
            var server = Task.Run(() =>
            {
                // Loops until Close makes GetContext throw, so it answers however many requests
                // arrive; the finally closes first and then awaits it.
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = registry.GetContext(); }
                    catch (System.Exception) { return; }
                    // Every path is kept, so the test can show that the validation run reached the
                    // registry not at all.
                    asked.Add(ctx.Request.Url.AbsolutePath);
                    byte[] answer = Encoding.UTF8.GetBytes("{\"properties\":{\"concept.narrower\":[" +
                        "{\"value\":\"a1\",\"displayValue\":{\"no\":\"Bru\"}},{\"value\":\"a2\",\"displayValue\":{\"no\":\"Tunnel\"}}]}}");
                    ctx.Response.ContentType = "application/json";
                    ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                    ctx.Response.Close();
                }
            });
            try
            {
                priroRo form;
                TextBox objekt;
                DropDownList anlegg;
                PrefillObjekt prefill;
                SectionGroup group;
                var page = new FormBuilder().Form(out form).Page();
                page.Field(out objekt);
                page.Field(out prefill);
                // anlegg sits on a page inside the page group, so its options are kept per group
                // row as well as with no row.
                page.PageGroup(out group).Page().Field(out anlegg);
                Prefill.Using(prefill).Input(objekt).Output(PrefillObjekt.Output.AnleggsObjekt, anlegg);
                CoreModel model = new ModelBuilder().SetValue(objekt, "23ee1e77-9519-4563-b9b1-b2bd73590689");
                // A fresh model has exactly one row in the group; its identificator addresses that
                // row's options.
                var row = new FieldIdentificator(group.GetGroupRows(model, null).Single());
                // Seeds an option in the row so the set-up run has something to clear.
                anlegg.AddModelOption(new FieldOption("old", "Gammel", anlegg), model, row);

                // Runs the form's set-up, which triggers the prefill placed on the page.
                var run = await ExecutionRunner.Run(form, model);

                Assert.True(run.IsSuccess);
                // The row's seeded option is gone, while the options with no row hold just a1, the
                // first of the two served concepts.
                Assert.Empty(anlegg.GetModelOptions(model, row));
                Assert.Equal(new[] { ("a1", "Bru") }, anlegg.GetModelOptions(model, null).Select(o => (o.Name, o.Caption)).ToArray());

                // In Validate mode the prefill must make no registry call and must leave the
                // options untouched.
                await prefill.Trigger(new PrefillIntegrationContext(model) { ExecutionMode = ExecutionMode.Validate });

                // Exactly one path was asked for: only the set-up run reached the registry.
                Assert.Equal(new[] { "/api/23ee1e77-9519-4563-b9b1-b2bd73590689" }, asked);
                Assert.Equal(new[] { "a1" }, anlegg.GetModelOptions(model, null).Select(o => o.Name).ToArray());

                // Re-seeds the row, then runs again with objekt named as the changed field; that
                // change alone has to clear the row.
                anlegg.AddModelOption(new FieldOption("old", "Gammel", anlegg), model, row);
                await ExecutionRunner.Run(form, model, objekt);

                Assert.Empty(anlegg.GetModelOptions(model, row));
            }
            finally
            {
                registry.Close();
                // Close comes first: the loop exits only when GetContext throws, so awaiting
                // before closing would never return.
                await server;
            }
        }
    }
}
