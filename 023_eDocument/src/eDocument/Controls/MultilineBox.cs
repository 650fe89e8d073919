/*
 * Defines a text field that holds several lines, built on TextBox, with row, column and width
 * settings plus optional minimum and maximum character counts. Rows, columns and width live in
 * private fields. The character limits and the custom error message go through the inherited
 * property store, where a stored negative number reads back as no limit. Incoming string values
 * have escaped "\n" and "\r" sequences stripped before the base class stores them, and Validate
 * adds a length check on top of base validation. JSON deserialization records a context error when
 * maxChars is outside 0 to 10000, and a static helper strips characters that XML 1.0 does not
 * allow.
 */
using Common.Logging;
using eDocument.DOM;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using Brevity;
using Brevity.StringTemplate;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Web;

namespace eDocument.Controls
{
    /// <summary>
    /// Represents a data input field that can contain 0-n lines of text.
    /// </summary>
    [Serializable]
    public partial class MultilineBox : TextBox
    {
        [NonSerialized]
        private static readonly ILog Log = LogManager.GetLogger(typeof(MultilineBox).FullName);

        private int rows;
        private int columns;
        /// <summary>
        /// Width given to every new instance by the constructor.
        /// </summary>
        public const int DefaultWidth = 12;
        /// <summary>
        /// Backing value shared by Width and MultilineWidthRaw, so setting either one changes both.
        /// </summary>
        private int? _multilineWidth;

        #region JSON properties

        /// <summary>
        /// These key strings match the names used in the JsonSerializable attributes below.
        /// </summary>
        private const string JsonProperty_Columns = "columns";
        private const string JsonProperty_Rows = "rows";
        internal const string JsonProperty_MaxChars = "maxChars";
        private const string JsonProperty_MinChars = "minChars";
        private const string JsonProperty_MessageIncorrectCharCount = "messageIncorrectCharCount";


        #endregion

        #region Constructors

        /// <summary>
        /// Defaults for a new box are 4 rows, 30 columns, 500 maximum characters and width 12;
        /// Clone relies on CopyTo to overwrite the rows, columns, limits and message.
        /// </summary>
        public MultilineBox(ISection parent)
            : base(string.Empty, parent)
        {
            rows = 4;
            columns = 30;
            MaxChars = 500;
            _multilineWidth = DefaultWidth;
        }

        public MultilineBox()
            : this(null)
        {
        }

        #endregion

        /// <summary>
        /// Designer-only JSON name for the width; it reads and writes the same field as Width.
        /// </summary>
        [JsonSerializable("multilineWidth", JsonSerializeContext.Mode.Designer)]
        internal int? MultilineWidthRaw
        {
            get { return _multilineWidth; }
            set { _multilineWidth = value; }
        }

        /// <summary>
        /// Width is kept in this class's own field instead of the base storage.
        /// </summary>
        public override int? Width
        {
            get
            {
                return _multilineWidth;
            }
            set
            {
                _multilineWidth = value;
            }
        }

        [JsonSerializable("minChars", JsonSerializeContext.Mode.Designer|JsonSerializeContext.Mode.Viewer)]
        public int? MinChars
        {
            get
            {
                object val = GetPropertyValue("MinChars");
                // An unset property returns null, which means no minimum.
                if (val == null)
                    return null;

                // Convert.ToInt32 accepts a boxed number or a numeric string; a stored negative
                // number is reported as null, so it acts as no limit.
                var minChars = Convert.ToInt32(val);
                if (minChars < 0)
                    return null;
                else
                    return minChars;
            }
            set
            {
                // A null value compares false with 0, so assigning null passes this check and
                // clears the limit.
                if (value < 0)
                    throw new ArgumentException("MinChars cannot be negative", "MinChars");
                SetPropertyValue("MinChars", value);
            }
        }

        /// <summary>
        /// Declared with new, so code that reaches this box through a TextBox-typed reference uses
        /// the base MaxChars instead.
        /// </summary>
        [JsonSerializable("maxChars", JsonSerializeContext.Mode.Designer|JsonSerializeContext.Mode.Viewer, IsOverride = true)]
        public new int? MaxChars
        {
            get
            {
                object val = GetPropertyValue("MaxChars");
                if (val == null)
                    return null;

                // Same rule as MinChars: a stored negative number reads back as null, meaning no
                // maximum.
                var maxChars = Convert.ToInt32(val);
                if (maxChars < 0)
                    return null;
                else
                    return maxChars;


            }
            set
            {
                if (value < 0)
                    throw new ArgumentException("MaxChars cannot be negative", "MaxChars");
                SetPropertyValue("MaxChars", value);
            }
        }

        [Localizable("Validation.IncorrectCharCount", "MultilineBox_IncorrectCharCount")]
        [JsonSerializable("messageIncorrectCharCount", JsonSerializeContext.Mode.Designer|JsonSerializeContext.Mode.Viewer)]
        public string MessageIncorrectCharCount
        {
            get 
            {
                object val = GetPropertyValue("MessageIncorrectCharCount");
                if (val == null)
                    return null;

                // Any stored object is returned in string form.
                return Convert.ToString(val);
            }
            set { SetPropertyValue("MessageIncorrectCharCount", value); }
        }

        [JsonSerializable("rows", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int Rows
        {
            get { return rows; }
            set { rows = value; }
        }

        [JsonSerializable("columns", JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        /// <summary>
        /// This will remove the escaped newline sequences \n and \r from the value
        /// before it is stored.
        /// </summary>
        /// <param name="value">The string value.</param>
        /// <param name="model">The model.</param>
        /// <param name="containerIdentificator">The container identificator.</param>
        /// <param name="setEmpty">if set to <c>true</c> [set empty].</param>
        public override void SetStringValue(string value, Core.Model.ICoreModel model, Core.Model.IFieldIdentificator containerIdentificator, bool setEmpty = false)
        {
            // Only the two-character escape sequences are stripped, so a literal backslash-n in
            // "a\nb" gives "ab"; real line-break characters are kept.
            value = RemoveNewlineFromString(value);
            base.SetStringValue(value, model, containerIdentificator, setEmpty);
        }

        /// <summary>
        /// Removes the newline from string.
        /// </summary>
        /// <param name="val">The value.</param>
        /// <returns></returns>
        private string RemoveNewlineFromString(string val)
        {
            // A null input returns null without throwing.
            return val?.Replace("\\n", string.Empty)?.Replace("\\r", string.Empty);
        }

        
        /// <summary>
        /// Removes the illegal XML entity refs.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <returns></returns>
        internal static string RemoveIllegalXmlEntityRefs(string text)
        {

            if (string.IsNullOrEmpty(text))
                return text;
            // The backspace character is stripped before character references are examined.
            if (text.Contains("\b"))
                text = text.Replace("\b", "");

            // Matches only hexadecimal character references such as "&#x1F;", in either letter
            // case. Decimal references are not matched.
            var reg = new Regex("&#x[0-9A-F]+;", RegexOptions.IgnoreCase);

            // The match list is built once from the text before any removal, so removing one
            // reference does not affect which other matches are visited.
            MatchCollection matches = reg.Matches(text);
            for (int i = 0; i < matches.Count; i++)
            {
                string element = matches[i].Value;
                string hex = element.Remove(new string[] { "&#x", ";" });
                // The hex digits of the reference are parsed as a base-16 code point.
                int charCode = int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
                // These are the character ranges allowed by XML 1.0. For example, "&#x41;" is kept
                // and "&#x1F;" is removed.
                if ((charCode == 0x9) ||
                (charCode == 0xA) ||
                (charCode == 0xD) ||
                ((charCode >= 0x20) && (charCode <= 0xD7FF)) ||
                ((charCode >= 0xE000) && (charCode <= 0xFFFD)) ||
                ((charCode >= 0x10000) && (charCode <= 0x10FFFF)))
                {
                    continue;
                }
                else
                {
                    text = text.Remove(new string[] { element });
                }
            }
            // Raw control characters outside XML's allowed set are removed next; tab, LF and CR
            // are not in this class, so they survive.
            string pattern = @"[\x00-\x08\x0B\x0C\x0E-\x1F]";

            text = System.Text.RegularExpressions.Regex.Replace(text, pattern, "");
            return text;
        }

        #region Overrides
        public override Field Clone()
        {
            MultilineBox to = new MultilineBox();
            this.CopyTo(to);
            return to;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            // The target must be a MultilineBox; any other Field type makes this cast throw
            // InvalidCastException.
            MultilineBox inputField = (MultilineBox)to;
            inputField.rows = this.rows;
            inputField.columns = this.columns;
            // Assigning through the setters is safe because the getters never return a negative
            // number.
            inputField.MaxChars = this.MaxChars;
            inputField.MinChars = this.MinChars;
            inputField.MessageIncorrectCharCount = this.MessageIncorrectCharCount;
        }

        #region Validation module

        public override ValidateResult Validate(IValidateRequest request)
        {
            ValidateResult result = base.Validate(request);

            // Lengths are checked only when base validation passed and the mode is Strict or
            // Elmer.
            if (result.IsValid &&
                ((request.ValidationMode == ValidationMode.Strict) ||
                (request.ValidationMode == ValidationMode.Elmer)))
            {
                // only validate char length if the field is not marked as empty
                if (!IsEmpty(request.Model, request.ContainerIdentificator))
                {
                    bool hasMinChars = MinChars != null;
                    bool hasMaxChars = MaxChars != null;

                    // An impossible range, for example MinChars 50 with MaxChars 10, is logged and
                    // the field is treated as valid instead of rejecting every value.
                    if (hasMinChars && hasMaxChars && MinChars > MaxChars)
                    {
                        Log.Warn(
                            $"Cannot validate field [Name={Name}], [Caption={Caption}]. MinChars {MinChars} is larger than MaxChars {MaxChars}.");
                        result.IsValid = true;
                    }
                    else if (hasMinChars || hasMaxChars)
                    {
                        // A limit that is not set counts as already met.
                        var isValidMaxChars = !hasMaxChars;
                        var isValidMinChars = !hasMinChars;
                        // The length is the number of characters in the stored string; with
                        // MinChars 10 and MaxChars 500, an 8-character value fails.
                        var currValueLength = GetStringValue(request.Model, request.ContainerIdentificator).Length;

                        if (hasMinChars)
                            isValidMinChars = currValueLength >= MinChars;


                        if (hasMaxChars)
                            isValidMaxChars = currValueLength <= MaxChars;

                        result.IsValid = isValidMaxChars && isValidMinChars;

                        if (!result.IsValid)
                        {
                            // A custom message set on the field takes precedence over the
                            // localized default.
                            result.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectCharCount)
                                ? MessageIncorrectCharCount
                                : GetValidationMessage("MultilineBox_IncorrectCharCount", request);

                            if (result.ErrorMessage != null)
                                result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();

                            result.ErrorResource = GetErrorResource("MessageIncorrectCharCount", request.HasResources);
                        }
                    }
                }
            }

            return result;
        }

        #endregion


        /// <summary>
        /// Tells the JSON UI layer to render this field as a textarea.
        /// </summary>
        internal override string JsonUiType => "textarea";

        #endregion

        internal override void JsonDeserialize(JObject json,
                                               JsonDeserializeContext context)
        {
            if (json == null) throw new ArgumentNullException("json");

            base.JsonDeserialize(json, context);
            // The name is read only so that it can appear in the error message below.
            string name = json["name"]?.Value<string>();

            // A maxChars value above 10000 or below zero adds an error to the context instead of
            // throwing; if the key is absent, both comparisons are false and no error is added.
            if (json[JsonProperty_MaxChars]?.Value<int>() > 10000 || json[JsonProperty_MaxChars]?.Value<int>() < 0)
                context.AddError($"Lang tekst '{name}' kan ha opp til 10000 tegn.");
        }
    }
}
