using eDocument.Controls;
using eDocument.Core.Fluent;
using Newtonsoft.Json.Linq;
using Xunit;
using Assert = Xunit.Assert;
using Zenvolin.Map;

namespace eDocument.Tests.Plugins
{
    public class MapFieldTests
    {
        // What the viewer gets for the map field: its map setup as given, the map component it draws with,
        // and the drawn value as one string.
        [Fact]
        public void Map_field_writes_its_setup_and_its_value_as_json()
        {
            var map = new FormBuilder().Form().Page().AddFieldInput("kart", "Kart", new MapField
            {
                MapLayers = "[\"topo\"]",
                StartPos = "10.75,59.91",
                IncludesSvalbard = true
            });

            JObject json = map.JsonSerialize(new JsonSerializeContext { SerializationMode = JsonSerializeContext.Mode.Viewer, Model = new ModelBuilder().Model });

            Assert.Equal("[\"topo\"]", (string)json["maplayers"]);
            Assert.Equal("10.75,59.91", (string)json["startpos"]);
            Assert.True((bool)json["includessvalbard"]);
            Assert.Equal("null", json["extent"].ToString(Newtonsoft.Json.Formatting.None));
            Assert.Equal("mapZenvolin", (string)json["uiType"]);
            Assert.Equal("mapSummary", (string)json["summaryType"]);

            var model = new ModelBuilder().SetValue(map, "{\"type\":\"Point\",\"coordinates\":[10.75,59.91]}").Model;
            var written = new System.IO.StringWriter();
            using (var writer = new Newtonsoft.Json.JsonTextWriter(written))
                map.AppendJsonData(model, null, writer, null);
            Assert.Equal("\"{\\\"type\\\":\\\"Point\\\",\\\"coordinates\\\":[10.75,59.91]}\"", written.ToString());
        }

        // A duplicated map field keeps its name and its map setup, under an id of its own.
        [Fact]
        public void Cloned_map_field_keeps_its_name_and_setup_under_its_own_id()
        {
            var map = new FormBuilder().Form().Page().AddFieldInput("kart", "Kart", new MapField { MapLayers = "[\"topo\"]", Extent = "0,0,10,10" });

            var clone = (MapField)map.Clone();

            Assert.Equal(("kart", "[\"topo\"]", "0,0,10,10"), (clone.Name, clone.MapLayers, clone.Extent));
            Assert.NotEqual(map.Id, clone.Id);
        }

        // The form's schema, with a map field of either kind in it, compiles.
        [Fact]
        public void Schema_of_a_form_with_map_fields_compiles()
        {
            eDocument.DOM.priroRo form;
            var page = new FormBuilder().Form(out form).Page("p");
            page.AddFieldInput("kart", "Kart", new MapField());
            page.AddFieldInput("omraade", "Område", new eDocument.Controls.Map());

            var schemas = new System.Xml.Schema.XmlSchemaSet();
            schemas.Add(form.GetXsd());
            schemas.Compile();

            Assert.True(schemas.IsCompiled);
        }
    }
}
