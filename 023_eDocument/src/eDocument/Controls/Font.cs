/*
 * Stores bold, italic and underline flags and a size for a control's font, and converts them to
 * and from a compact JSON object. The flags use the single-letter keys declared below, and the
 * size uses the key "size". JsonSerialize writes nothing when every property still has its
 * constructor default. JsonDeserialize reads the size back by passing the lowercase name through
 * FirstCharToUpper and then a case-insensitive enum parse. GetWebFontUnit maps the stored size to
 * the same-named System.Web.UI.WebControls.FontUnit value for web rendering.
 */
using System;
using Newtonsoft.Json.Linq;
using eDocument.Core.JsonSerializer;
using eDocument.DOM;
using static eDocument.DOM.priroRo;

namespace eDocument.Controls
{
    [Serializable]
    public class Font : eDocument.Core.JsonSerializer.IJsonSerializable
    {
        private const string JsonProperty_Bold = "b";
        private const string JsonProperty_Italic = "i";
        private const string JsonProperty_Underline = "u";

        private bool bold;
        public bool Bold
        {
            get { return this.bold; }
            set { this.bold = value; }
        }

        private bool italic;
        public bool Italic
        {
            get { return this.italic; }
            set { this.italic = value; }
        }

        private bool underline;
        public bool Underline
        {
            get { return this.underline; }
            set { this.underline = value; }
        }

        private FontUnit size;
        public FontUnit Size
        {
            get { return this.size; }
            set { this.size = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Font"/> class.
        /// </summary>
        public Font()
        {
            this.bold = false;
            this.italic = false;
            this.underline = false;
            // Empty is the "unset" size, and AnyProperties and JsonSerialize treat it that way.
            this.size = FontUnit.Empty;
        }

        /// <summary>
        /// True when at least one flag is set or the size differs from Empty. For example, a font
        /// with only Italic set returns true, and a freshly constructed font returns false.
        /// </summary>
        private bool AnyProperties()
        {
            return this.Bold || this.Italic || this.Underline || this.Size != FontUnit.Empty;
        }


        public Newtonsoft.Json.Linq.JToken JsonSerialize(JsonSerializeContext context)
        {
            // A font with all defaults yields a null token, so an untouched font adds nothing to
            // the output.
            if (!this.AnyProperties())
                return null;

            var obj = new JObject();

            JsonAddIfTrue(JsonProperty_Bold, () => this.Bold, obj);
            JsonAddIfTrue(JsonProperty_Italic, () => this.Italic, obj);
            JsonAddIfTrue(JsonProperty_Underline, () => this.Underline, obj);

            // The size is written only when it is set, as its lowercased enum name. For example,
            // XLarge becomes "xlarge".
            if (this.Size != FontUnit.Empty)
                JsonAddIfNotNullOrEmpty("size", () => this.Size.ToString().ToLowerInvariant(), obj);

            return obj;
        }

        public void JsonDeserialize(Newtonsoft.Json.Linq.JToken json, JsonDeserializeContext context)
        {
            JsonRead<bool>(JsonProperty_Bold, v => this.Bold = v, json);
            JsonRead<bool>(JsonProperty_Italic, v => this.Italic = v, json);
            JsonRead<bool>(JsonProperty_Underline, v => this.Underline = v, json);
            // The cast requires json to be a JObject. A missing "size" key gives null,
            // FirstCharToUpper turns that into an empty string, TryParse fails, and Size keeps its
            // current value.
            var jObject = (JObject)json;
            var firstCharToUpper = FirstCharToUpper(jObject.GetValue("size")?.Value<string>());
            // Parsing ignores case. For example, "xlarge" becomes "Xlarge" and still parses to
            // XLarge.
            if (Enum.TryParse(firstCharToUpper, true, out FontUnit fontSize))
                this.Size = fontSize;
        }

        /// <summary>
        /// Uppercases only the first character with the current culture and leaves the rest
        /// unchanged. For example, "small" becomes "Small". Null or empty input returns an empty
        /// string.
        /// </summary>
        public static string FirstCharToUpper(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            return string.Concat(char.ToUpper(s[0]).ToString(), s.Substring(1));
        }

        /// <summary>
        /// Each named size is compared in turn and mapped to the same-named web value. A value that
        /// matches none of the checks falls through to Empty.
        /// </summary>
        public System.Web.UI.WebControls.FontUnit GetWebFontUnit()
        {
            if (this.size == FontUnit.Empty)
            {
                return System.Web.UI.WebControls.FontUnit.Empty;
            }
            if (this.size == FontUnit.Large)
            {
                return System.Web.UI.WebControls.FontUnit.Large;
            }
            if (this.size == FontUnit.Larger)
            {
                return System.Web.UI.WebControls.FontUnit.Larger;
            }
            if (this.size == FontUnit.Medium)
            {
                return System.Web.UI.WebControls.FontUnit.Medium;
            }
            if (this.size == FontUnit.Small)
            {
                return System.Web.UI.WebControls.FontUnit.Small;
            }
            if (this.size == FontUnit.Smaller)
            {
                return System.Web.UI.WebControls.FontUnit.Smaller;
            }
            if (this.size == FontUnit.XLarge)
            {
                return System.Web.UI.WebControls.FontUnit.XLarge;
            }
            if (this.size == FontUnit.XSmall)
            {
                return System.Web.UI.WebControls.FontUnit.XSmall;
            }
            if (this.size == FontUnit.XXLarge)
            {
                return System.Web.UI.WebControls.FontUnit.XXLarge;
            }
            if (this.size == FontUnit.XXSmall)
            {
                return System.Web.UI.WebControls.FontUnit.XXSmall;
            }
            return System.Web.UI.WebControls.FontUnit.Empty;
        }
    }
}
