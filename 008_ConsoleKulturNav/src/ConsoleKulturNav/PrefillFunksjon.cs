/*
 * Holds two prefill integrations. PrefillFunksjon takes one input value and lists its narrower
 * concepts through PrefillHelper.GetArrayJson. For the child that matches a fixed id, it adds that
 * child's own narrower concepts as Funksjon options. PrefillAnleggstype needs no input: its
 * Trigger fetches four fixed concepts in turn and adds each caption as an AnleggsType option,
 * caching the parsed responses for 24 hours when running inside an ASP.NET request. Each
 * integration has a property grid class that exposes its fields to the form designer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading.Tasks;
using eDocument.Controls;
using eDocument.KulturNav;
using eDocument.Integration.Prefill;
using Newtonsoft.Json.Linq;

namespace ConsoleKulturNav
{
    [Serializable]
    [CustomField("PrefillFunksjon", typeof(PrefillFunksjonPropertyGridObject))]
    public class PrefillFunksjon : SingleInputPrefillIntegrationBase<PrefillFunksjon.Output>
    {
        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Clearing first keeps options from an earlier input value out of the new list.
            ClearOutputValues(context);
            string inputValue = GetInputValue(context);
            if (inputValue != null)
            {
                HttpClient client = new HttpClient();
                client.DefaultRequestHeaders.Add("Accept", "application/json");
                var arrayjson = PrefillHelper.GetArrayJson(inputValue, client);
                if (arrayjson != null)
                {
                    foreach (var nObject in arrayjson)
                    {
                        var nObjectId = nObject["value"].ToString();
                        var nObjectString = nObject["displayValue"]["no"].ToString();
                        // Only the child with this id is expanded and every other child is
                        // skipped, so an input whose list lacks this id yields no options.
                        if (string.CompareOrdinal(nObjectId, "7e15a564-a63c-4361-960c-a6aa13dae2d6") == 0)
                        {
                            var innerJson = PrefillHelper.GetArrayJson(nObjectId, client);
                            // A child with no narrower list adds no options.
                            if (innerJson == null)
                                continue;
                            foreach (var innerObject in innerJson)
                            {
                                nObjectId = innerObject["value"].ToString();
                                var displayValue = innerObject["displayValue"]["no"].ToString();
                                // The option text is the Norwegian display value, and the stored
                                // value is the concept id.
                                AddOutputOption(Output.Funksjon, displayValue, nObjectId, context, true);
                            }
                        }
                    }
                }
            }

            return Task.CompletedTask;
        }

        public enum Output
        {
            Funksjon
        }
    }

    public sealed class PrefillFunksjonPropertyGridObject : PropertyGridObjectBase<PrefillFunksjon>
    {
        [Category("Preutfylling")]
        [Description("Feltet som utløser preutfylling av data (i.e. oppslagsfeltet).")]
        [Editor(typeof(SingleSourceFieldEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public object FieldToListenTo
        {
            get
            {
                return base.PrefillIntegration.InputField;
            }
            set
            {
                // The as cast stores any value that is not an IInput as null.
                base.PrefillIntegration.InputField = value as IInput;
            }
        }

        [Category("Preutfylling")]
        [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
        [Editor(typeof(OutputFieldEditor<PrefillFunksjon.Output>), typeof(System.Drawing.Design.UITypeEditor))]
        public List<PrefillIntegrationOutputField<PrefillFunksjon.Output>> OutputFields
        {
            get
            {
                return PrefillIntegration.OutputFields;
            }
            set
            {
                PrefillIntegration.OutputFields = value;
            }
        }
    }

    /// <summary>
    /// Offers a fixed set of four concepts as AnleggsType options without reading any input. The
    /// options appear in the order of the awaited calls in Trigger.
    /// </summary>
    [Serializable]
	[CustomField("PrefillAnleggstype", typeof(PrefillAnleggstype.PrefillAnleggstypePropertyGridObject))]
	public sealed class PrefillAnleggstype : NoInputPrefillIntegrationBase<PrefillAnleggstype.Output>
    {
        public enum Output
        {
            AnleggsType
        }

        public override async Task Trigger(PrefillIntegrationContext context)
        {
            HttpClient client = new HttpClient();
            // Each call finishes before the next one starts, so options are added in this order
            // and the shared client never serves two requests at once.
            await GetAnleggstype(context, client, "23ee1e77-9519-4563-b9b1-b2bd73590689");
            await GetAnleggstype(context, client, "443867b8-44c8-42d6-9b31-66790db97663");
            await GetAnleggstype(context, client, "8d15a4af-dc9b-4902-9ab4-bb0d3f1528d2");
            await GetAnleggstype(context, client, "e9382049-ec0b-4895-a0e1-362378a87492");
        }

        /// <summary>
        /// Gets the concept for id from the request cache or by a GET, then adds its caption as an
        /// option with the id as its value.
        /// </summary>
        private async Task GetAnleggstype(PrefillIntegrationContext context, HttpClient client, string id)
        {
            client.DefaultRequestHeaders.Add("Accept", "application/json");
            // The full request address also serves as the cache key. With the default setting,
            // PrefillHelper builds the same key for an id, so both read and store the same cached
            // object.
            string cacheKey = "https://kulturnav.org/api/" + id;
            JObject objektJson;
            // The cache is used only inside an ASP.NET request. Outside one, HttpContext.Current
            // is null and every call goes to the network.
            if (System.Web.HttpContext.Current != null && System.Web.HttpContext.Current.Cache[cacheKey] != null)
            {
                objektJson = System.Web.HttpContext.Current.Cache[cacheKey] as JObject;
            }
            else
            {
                var result = await client.GetAsync(cacheKey);
                var anleggString = await result.Content.ReadAsStringAsync();
                objektJson = Newtonsoft.Json.Linq.JObject.Parse(anleggString);
                // The entry expires 24 hours after it is inserted, whatever its use, and is kept
                // at high priority. Cache.Add leaves an existing entry in place.
                if (System.Web.HttpContext.Current != null)
                    System.Web.HttpContext.Current.Cache.Add(cacheKey, objektJson, null, DateTime.Now.AddHours(24),
                        System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.High, null);
            }
            // The caption must have a "no" entry, and that Norwegian text becomes the option
            // label.
            string caption = objektJson["caption"]["no"].ToString();
            AddOutputOption(Output.AnleggsType, caption, id, context, true);
        }


        /// <summary>
        /// Exposes only the output fields, because this integration has no input to configure.
        /// </summary>
        public sealed class PrefillAnleggstypePropertyGridObject : PropertyGridObjectBase<PrefillAnleggstype>
        {
            [Category("Preutfylling")]
            [Description("Angir hvilke felter som skal preutfylles og med hvilke data")]
            [Editor(typeof(OutputFieldEditor<PrefillAnleggstype.Output>), typeof(System.Drawing.Design.UITypeEditor))]
            public List<PrefillIntegrationOutputField<PrefillAnleggstype.Output>> OutputFields
            {
                get
                {
                    return PrefillIntegration.OutputFields;
                }
                set
                {
                    PrefillIntegration.OutputFields = value;
                }
            }
        } 
    }
}
