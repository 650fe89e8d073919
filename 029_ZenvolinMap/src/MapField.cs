/*
 * Defines a custom form field that stores map settings and a drawn map value kept as a single
 * string. Clone and JsonSerialize carry the settings, and JsonSerialize adds fixed uiType and
 * summaryType markers for the client. The stored value is read through GetStringValue and reused
 * unchanged for JSON data, presentation text, the empty and required checks, and XML output.
 * MapPropertyObject wraps an existing MapField and forwards DefaultBaseMap to it through
 * CoreObject.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Json;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;

namespace Zenvolin.Map {
    /// <summary>
    /// Every map setting is a free string except IncludesSvalbard, and none of them is parsed or
    /// checked in this class.
    /// </summary>
    [System.Serializable]
    [CustomField("ZENVOLIN-kart", null)]
    public class MapField : InputField, IPropertyGridObject {

        [Category("Kart")]
        [DisplayName("Standard basiskart")]
        [Description("En god og lang forklaring.")]
        public string DefaultBaseMap { get; set; }

        [Category("Kart")]
        public string MapLayers { get; set; }

        [Category("Kart")]
        public string WmsLayers { get; set; }

        [Category("Kart")]
        public string StartPos { get; set; }

        [Category("Kart")]
        public string Extent { get; set; }

        [Category("Kart")]
        public string AllowedTools { get; set; }

        [Category("Kart")]
        public string GeomCount { get; set; }

        [Category("Kart")]
        public string MinimumGeoms { get; set; }

        [Category("Kart")]
        public string MaximumGeoms { get; set; }

        [Category("Kart")]
        public string AttributeText { get; set; }

        [Category("Kart")]
        public string Description { get; set; }

        [Category("Kart")]
        public bool IncludesSvalbard { get; set; }
        
        /// <summary>
        /// The getter returns the field itself, and the setter ignores what it is given, so the
        /// field stays its own core object.
        /// </summary>
        [Browsable(false)]
        public IeDocumentCoreObject CoreObject {
            get => this;
            set { }
        }

        /// <summary>
        /// CopyTo copies the inherited state first, then each map setting is copied by hand. A new
        /// setting must be added here and in JsonSerialize, or clones and client JSON will lose it.
        /// </summary>
        public override eDocument.Controls.Field Clone() {
            var field = new MapField();
            CopyTo(field);
            field.DefaultBaseMap = DefaultBaseMap;
            field.MapLayers = MapLayers;
            field.WmsLayers = WmsLayers;
            field.StartPos = StartPos;
            field.Extent = Extent;
            field.AllowedTools = AllowedTools;
            field.GeomCount = GeomCount;
            field.MinimumGeoms = MinimumGeoms;
            field.MaximumGeoms = MaximumGeoms;
            field.AttributeText = AttributeText;
            field.Description = Description;
            field.IncludesSvalbard = IncludesSvalbard;
            return field;
        }

        /// <summary>
        /// The base object is filled first, so uiType and summaryType, written last, replace any
        /// base keys with the same names.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context) {
            JObject obj = base.JsonSerialize(context);
            obj["defaultbasemap"] = DefaultBaseMap;
            obj["maplayers"] = MapLayers;
            obj["wmslayers"] = WmsLayers;
            obj["startpos"] = StartPos;
            obj["extent"] = Extent;
            obj["allowedtools"] = AllowedTools;
            obj["geomcount"] = GeomCount;
            obj["minimumgeoms"] = MinimumGeoms;
            obj["maximumgeoms"] = MaximumGeoms;
            obj["attributetext"] = AttributeText;
            obj["description"] = Description;            
            obj["includessvalbard"] = IncludesSvalbard;
            obj["uiType"] = "mapZenvolin";
            obj["summaryType"] = "mapSummary";
            return obj;
        }

        /// <summary>
        /// Only the stored string is written as one JSON value; the map settings do not appear in
        /// the data output.
        /// </summary>
        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options) {
            writer.WriteValue(GetStringValue(model, container));
        }

        // The element carries a fieldtype attribute beside its text, so the schema type is anyType.
        public override string XsdDataType => "anyType";

        /// <summary>
        /// The element carries only the field name and the anyType type from the XML Schema
        /// namespace, with no inline restrictions.
        /// </summary>
        public override XmlSchemaElement GetXSDefinition() {
            XmlQualifiedName type = new XmlQualifiedName(XsdDataType, "http://www.w3.org/2001/XMLSchema");
            var element = new XmlSchemaElement();
            element.Name = Name;
            element.SchemaTypeName = type;
            return element;
        }

        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator) {
            return GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// A value made only of whitespace counts as empty.
        /// </summary>
        public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator) {
            return string.IsNullOrWhiteSpace(GetStringValue(model, containerIdentificator));
        }

        /// <summary>
        /// For example, a blank value on a field that is not required returns true, and any
        /// non-blank value returns true whatever the required setting is.
        /// </summary>
        public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator) {
            // An empty drawing fails only when the field evaluates as required.
            return !(IsEmpty(model, containerIdentificator) && EvaluateRequired(model, containerIdentificator));
        }

        /// <summary>
        /// The element takes the field's name, carries fieldtype="map" and holds the stored string
        /// as its text.
        /// </summary>
        public override XmlElement GetXMLData(GetXMLDataRequest request) {
            XmlElement element = request.CreateElement(Name);
            element.SetAttribute("fieldtype", "map");
            element.InnerText = GetStringValue(request.Model, request.ContainerIdentificator);
            return element;
        }        
    }

    public sealed class MapPropertyObject : IPropertyGridObject {
        /// <summary>
        /// This stays null until CoreObject is set, so reading or writing DefaultBaseMap before
        /// then throws.
        /// </summary>
        private MapField _coreMap;

        public string DefaultBaseMap {
            get => _coreMap.DefaultBaseMap;
            set => _coreMap.DefaultBaseMap = value;
        }

        /// <summary>
        /// The setter casts, so assigning any core object that is not a MapField throws
        /// InvalidCastException.
        /// </summary>
        [Browsable(false)]
        public IeDocumentCoreObject CoreObject {
            get => _coreMap;
            set => _coreMap = (MapField)value;
        }

    }
}
