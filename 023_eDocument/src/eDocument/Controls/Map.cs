/*
 * Provides a form input field whose value is a URL-encoded JSON object holding a "positions" array
 * of coordinate pairs and a "lines" array of arrays of such pairs. The raw string is stored and
 * read through the inherited GetStringValue and SetStringValue. AppendJsonData and GetXMLData each
 * decode and parse that string on their own, then reshape every pair so that its second entry
 * comes out first as latitude. Zoom, Longitude and Latitude are designer settings that
 * JsonSerialize reports to the viewer as the starting map view. IsEmpty and Validate treat a value
 * equal to DefaultValue as not filled in when UserMustChangeDefaultValue is set.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Schema;

using Common.Logging;

using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Json;
using eDocument.DOM;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Web;
using Brevity.StringTemplate;

using Formatting = Newtonsoft.Json.Formatting;

namespace eDocument.Controls
{
    [Serializable]
    public class Map : InputField
    {
        #region Debug
        /// <summary>
        /// Shared by all instances; used only to record JSON parse failures, which are otherwise
        /// swallowed so that output is still produced.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(Map).FullName);
        #endregion

        #region Constructors
        public Map() { }

        /// <summary>
        /// Creates an unnamed field, passing an empty string as the name to the base constructor.
        /// </summary>
        public Map(ISection parent) : base(string.Empty, parent) { }

        public Map(string name, ISection parent) : base(name, parent) { }
        #endregion  

        #region Properties

        /// <summary>
        /// Emitted only in designer-mode serialization; in viewer mode JsonSerialize sends it
        /// inside mapOptions instead.
        /// </summary>
        [JsonSerializable("zoom", JsonSerializeContext.Mode.Designer)]
        public int Zoom { get; set; }
        /// <summary>
        /// Backing field for Longitude; the property adds no logic.
        /// </summary>
        private string _longtitude;
        [JsonSerializable("longitude", JsonSerializeContext.Mode.Designer)]
        public string Longitude
        {
            get { return this._longtitude; }
            set { this._longtitude = value; }
        }
        private string _latitude;
        [JsonSerializable("latitude", JsonSerializeContext.Mode.Designer)]
        public string Latitude
        {
            get { return this._latitude; }
            set { this._latitude = value; }
        }

        /// <summary>
        /// UI type tag identifying this field as a map control to the client.
        /// </summary>
        internal override string JsonUiType { get { return "map"; } }

        // The XML value holds Positions and Lines child elements, so the schema type is anyType.
        public override string XsdDataType => "anyType";

        #endregion

        #region Methods

        /// <summary>
        /// Reports the field as empty when the stored string is null or "", or when it still
        /// matches DefaultValue ordinally while the user is required to change it. For example,
        /// with default "{}" and a stored "{}", this returns true only if
        /// UserMustChangeDefaultValue is set.
        /// </summary>
        public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string value = GetStringValue(model, containerIdentificator);
            bool result = !string.IsNullOrEmpty(value);
            if (!result)
            {
                return true;
            }

            string defaultValue = this.DefaultValue;
            // A default value counts as empty only under this flag; otherwise any non-empty
            // string, including the default itself, is data.
            if (UserMustChangeDefaultValue)
            {
                if ((defaultValue != null) && (string.CompareOrdinal(value, defaultValue) == 0)) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Produces a copy by creating a bare Map and letting CopyTo transfer the inherited state
        /// into it.
        /// </summary>
        public override Field Clone()
        {
            Map retVal = new Map();
            this.CopyTo(retVal);

            return retVal;
        }

        /// <summary>
        /// Unlike IsEmpty, this also treats whitespace-only text as missing, but returns false only
        /// when EvaluateRequired says the field is required; a non-required blank field still
        /// passes.
        /// </summary>
        public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator)
        {

            string value = GetStringValue(model, containerIdentificator);

            // There is no value available
            if ((value == null) || (value.Trim().Length == 0))
            {
                // Check if value was required
                if(EvaluateRequired(model, containerIdentificator))
                    return false;

            }

            return true;
        }

        public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// Routes the value through three cases before storing. With a non-empty default, a null or
        /// "" value is stored as an empty string with setEmpty forced to true. With no default, ""
        /// is stored as "" when setEmpty is true and as null (deleting it) otherwise. Any other
        /// value is stored after cleanup.
        /// </summary>
        public override void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator,
            bool setEmpty = false)
        {
            string defaultValue = DefaultValue;
            if (!string.IsNullOrEmpty(defaultValue) &&
                string.IsNullOrEmpty(value)) //Default exists and setting empty value -> remove value and return
            {
                base.SetStringValue(string.Empty, model, containerIdentificator, true);
            }
            else if (value == string.Empty) //Empty value means delete it.
            {
                if (setEmpty)
                {
                    base.SetStringValue(string.Empty, model, containerIdentificator, true);
                }
                else
                {
                    base.SetStringValue(null, model, containerIdentificator, false);
                }
            }
            else
            {
                // Strips entity references that would be illegal in XML, using the same helper as
                // MultilineBox, because the value is later written into XML output.
                value = MultilineBox.RemoveIllegalXmlEntityRefs(value);
                base.SetStringValue(value, model, containerIdentificator, setEmpty);
            }
        }

        /// <summary>
        /// Writes the value for the client as {"positions":[[a,b],...],"lines":[[[a,b],...],...]}.
        /// It writes both arrays even when the value is missing or cannot be parsed, so the client
        /// always receives the same shape.
        /// </summary>
        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer,
            Options options)
        {
            // VALUE

            // read field value
            string jsonString = GetStringValue(model, container);
            // The stored value is URL-encoded JSON, so it must be decoded before JObject.Parse can
            // read it.
            string decodedValue = HttpUtility.UrlDecode(jsonString);

            JObject jsonValue = null;

            try
            {
                // A parse failure is logged and leaves jsonValue null; both arrays are then
                // written empty instead of the method throwing.
                jsonValue = JObject.Parse(decodedValue);
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("Error in parsing Map to XML data. {0}", ex.Message);
            }

            writer.WriteStartObject();

            // map positions
            writer.WritePropertyName("positions");
            writer.WriteStartArray();
            if (jsonValue != null && jsonValue["positions"] != null && jsonValue["positions"].HasValues)
            {

                foreach (JToken position in jsonValue["positions"])
                {
                    // Entries with fewer than two elements are skipped entirely, so the output
                    // array can be shorter than the input.
                    if (position != null && position.Count() >= 2)
                    {
                        writer.WriteStartArray();

                        // Swaps the pair order: a stored [16.37, 48.21] is written as ["48.21",
                        // "16.37"]. Each entry is written as its raw JSON text in string form, not
                        // as a number.
                        writer.WriteValue(position[1]?.ToString(Formatting.None));
                        writer.WriteValue(position[0]?.ToString(Formatting.None));
                        
                        writer.WriteEndArray();
                    }
                }
            }
            writer.WriteEndArray();

            // map lines
            writer.WritePropertyName("lines");
            writer.WriteStartArray();
            if (jsonValue != null && jsonValue["lines"] != null && jsonValue["lines"].HasValues)
            {
                // Each line is written as a nested array of swapped pairs, using the same
                // two-element rule as the positions.
                foreach (var linePositions in jsonValue["lines"])
                {
                    if (linePositions != null)
                    {
                        writer.WriteStartArray();

                        foreach(var position in linePositions)
                        {
                            if (position != null && position.Count() >= 2)
                            {
                                writer.WriteStartArray();

                                writer.WriteValue(position[1]?.ToString(Formatting.None));
                                writer.WriteValue(position[0]?.ToString(Formatting.None));

                                writer.WriteEndArray();
                            }
                        }
                    }
                    writer.WriteEndArray();
                }
            }
            writer.WriteEndArray();

            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds an element holding Positions and Lines children from the decoded JSON, or returns
        /// null when no value is stored. The element name is the field name, or "Parent.Field" when
        /// IncludeParentName is set; for example, parent "Route" and field "Track" give
        /// "Route.Track".
        /// </summary>
        public override XmlElement GetXMLData(GetXMLDataRequest request)
        {
            #region VALUE

            // read field value
            string jsonString = GetStringValue(request.Model, request.ContainerIdentificator);

            XmlElement mapElement;

            // get node name
            if (request.IncludeParentName)
            {
                mapElement = request.XmlDocument.CreateElement(this.Parent.Name + "." + this.Name);
            }
            else
            {
                mapElement = request.XmlDocument.CreateElement(this.Name);
            }

            // A blank value yields null rather than an element with empty children; the element
            // created just above is discarded.
            if (string.IsNullOrWhiteSpace(jsonString))
                return null;

            string decodedValuevalue = HttpUtility.UrlDecode(jsonString);

            JObject jsonValue = null;

            try
            {
                // As in AppendJsonData, a parse failure is only logged, and the method still
                // returns the element with empty Positions and Lines.
                jsonValue = JObject.Parse(decodedValuevalue);
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("Error in parsing Map to XML data. {0}", ex.Message);
            }

            // map positions
            XmlElement positionsElement = request.XmlDocument.CreateElement("Positions");
            mapElement.AppendChild(positionsElement);

            if (jsonValue != null && jsonValue["positions"] != null && jsonValue["positions"].HasValues)
            {

                foreach (JToken position in jsonValue["positions"])
                {
                    // A Position element is appended for every entry, even ones with fewer than
                    // two elements; those stay without attributes, so element counts match the
                    // input.
                    XmlElement positionElement = request.XmlDocument.CreateElement("Position");
                    positionsElement.AppendChild(positionElement);

                    if (position != null && position.Count() >= 2)
                    {
                        XmlAttribute positionLatitude = request.XmlDocument.CreateAttribute("latitude");
                        XmlAttribute positionLongitude = request.XmlDocument.CreateAttribute("longtitude");

                        // The latitude attribute takes the pair's second entry and the longtitude
                        // attribute takes the first, matching the swap in AppendJsonData.
                        positionLatitude.Value = position[1]?.ToString(Formatting.None);
                        positionElement.Attributes.Append(positionLatitude);

                        positionLongitude.Value = position[0]?.ToString(Formatting.None);
                        positionElement.Attributes.Append(positionLongitude);
                    }
                }
            }
            
            // map lines
            XmlElement linesElement = request.XmlDocument.CreateElement("Lines");
            mapElement.AppendChild(linesElement);

            if (jsonValue != null && jsonValue["lines"] != null && jsonValue["lines"].HasValues)
            {

                foreach (var linePositions in jsonValue["lines"])
                {
                    if (linePositions != null)
                    {
                        // Each non-null line becomes a Line element containing one Position per
                        // entry, with the same attribute rules as the top-level positions.
                        XmlElement lineElement = request.XmlDocument.CreateElement("Line");
                        linesElement.AppendChild(lineElement);

                        foreach (var position in linePositions)
                        {
                            XmlElement positionElement = request.XmlDocument.CreateElement("Position");
                            lineElement.AppendChild(positionElement);

                            if (position != null && position.Count() >= 2)
                            {
                                XmlAttribute positionLatitude = request.XmlDocument.CreateAttribute("latitude");
                                XmlAttribute positionLongitude = request.XmlDocument.CreateAttribute("longtitude");

                                positionLatitude.Value = position[1]?.ToString(Formatting.None);
                                positionElement.Attributes.Append(positionLatitude);

                                positionLongitude.Value = position[0]?.ToString(Formatting.None);
                                positionElement.Attributes.Append(positionLongitude);
                            }
                        }
                    }
                }
            }

            #endregion

            return mapElement;
        }

        /// <summary>
        /// Describes the field as an element typed as xs:anyType. When HasRestrictions is true, it
        /// instead derives an anonymous simple type from anyType and adds maxLength facets built
        /// from Longitude, Latitude and Zoom.
        /// </summary>
        public override XmlSchemaElement GetXSDefinition()
        {
            XmlSchemaElement result = new XmlSchemaElement { Name = this.Name };

            XmlQualifiedName qname = new XmlQualifiedName(XsdDataType, "http://www.w3.org/2001/XMLSchema");

            if (this.HasRestrictions())
            {
                XmlSchemaSimpleType newType = new XmlSchemaSimpleType();
                result.SchemaType = newType;
                XmlSchemaSimpleTypeRestriction restriction = new XmlSchemaSimpleTypeRestriction();
                newType.Content = restriction;
                restriction.BaseTypeName = qname;

                XmlSchemaMaxLengthFacet longtitude = new XmlSchemaMaxLengthFacet();
                longtitude.Value = Longitude;
                restriction.Facets.Add(longtitude);

                XmlSchemaMaxLengthFacet latitude = new XmlSchemaMaxLengthFacet();
                latitude.Value = Latitude;
                restriction.Facets.Add(latitude);

                XmlSchemaMaxLengthFacet zoom = new XmlSchemaMaxLengthFacet();
                zoom.Value = Zoom.ToString();
                restriction.Facets.Add(zoom);
            }
            else
            {
                result.SchemaTypeName = qname;
            }

            return result;
        }

        /// <summary>
        /// Adds a default-value check on top of the base validation, but only in Strict or
        /// Mandatory mode and only when the base result is already valid.
        /// </summary>
        public override ValidateResult Validate(IValidateRequest request)
        {
            ValidateResult result = base.Validate(request);
            if (result.IsValid &&
                ((request.ValidationMode == ValidationMode.Strict) || (request.ValidationMode == ValidationMode.Mandatory)))
            {
                string defaultValue = DefaultValue;
                if (UserMustChangeDefaultValue && !string.IsNullOrEmpty(defaultValue))
                {
                    string currentValue = GetStringValue(request.Model, request.ContainerIdentificator);
                    // The field fails when the current value is ordinally identical to a non-empty
                    // default while the user must change it.
                    result.IsValid = string.CompareOrdinal(currentValue, defaultValue) != 0;
                    if (!result.IsValid)
                    {
                        // A custom MessageMissingMandatoryInput takes priority over the shared
                        // "InputField_MissingMandatoryInput" message.
                        result.ErrorMessage = !string.IsNullOrEmpty(MessageMissingMandatoryInput) ?
                            MessageMissingMandatoryInput :
                            GetValidationMessage("InputField_MissingMandatoryInput", request);
                        if (result.ErrorMessage != null)
                            result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();
                        result.ErrorResource = GetErrorResource("MessageMissingMandatoryInput", request.HasResources);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the raw stored string, which is still URL-encoded and not parsed.
        /// </summary>
        public string GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetStringValue(model, containerIdentificator);
        }

        /// <summary>
        /// Extends the base serialization only in viewer mode, adding a summary type and the map's
        /// start position and zoom. Other modes return the base object unchanged.
        /// </summary>
        public override JObject JsonSerialize(JsonSerializeContext context)
        {
            JObject result = base.JsonSerialize(context);
            if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
            {
                result.Add(JsonProperty_SummaryType, "summaryMapField");

                // Produces {"start":{"lat":Latitude,"lon":Longitude},"zoom":Zoom}. Latitude and
                // longitude are passed through as the strings stored on the field.
                result.Add(JsonProperty_MapOptions, new JObject(
                    new JProperty(JsonProperty_Start,
                        new JObject(
                            new JProperty(JsonProperty_Lat, Latitude),
                            new JProperty(JsonProperty_Lon, Longitude)
                    )),
                    new JProperty(JsonProperty_Zoom, Zoom)
                ));
        }
            return result;
    }

        #endregion

        #region Json property

        /// <summary>
        /// Property names used by JsonSerialize for the viewer's map options; they must match what
        /// the client reads.
        /// </summary>
        private const string JsonProperty_Start = "start";
        private const string JsonProperty_Lat = "lat";
        private const string JsonProperty_Lon = "lon";
        private const string JsonProperty_Zoom = "zoom";
        private const string JsonProperty_MapOptions = "mapOptions";
        private const string JsonProperty_SummaryType = "summaryType";

        #endregion
    }
}
