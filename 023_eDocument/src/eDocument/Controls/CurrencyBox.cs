using System;
using System.Globalization;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.Json;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Controls
{
    [Serializable]
    public class CurrencyBox : NumberBox, IInputOfType<double>
    {
        /// <summary>
        /// Precision and PrecisionRaw share this field; the raw form is what designer JSON reads
        /// and writes.
        /// </summary>
        private int _precision;
        public override string JsonValidationType { get { return "currency"; } }

        [JsonSerializable("precision", JsonSerializeContext.Mode.Designer)]
        internal int PrecisionRaw
        {
            get { return _precision; }
            set
            { _precision = value; }
        }

        /// <summary>
        /// Number of decimal places shown.
        /// </summary>
        public int Precision
        {
            get { return _precision; }
            set
            { _precision = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyBox"/> class.
        /// </summary>
        public CurrencyBox()
        {
            // Both constructors set the same defaults, so a parentless instance made by Clone
            // starts like a sectioned one before CopyTo overwrites it.
            MaxLength = 8;
            Precision = 2;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyBox"/> class.
        /// </summary>
        /// <param name="parent"> Parent section is created on.</param>
        public CurrencyBox(ISection parent)
          : base(parent)
        {
            MaxLength = 8;
            Precision = 2;
        }

        /// <summary>
        /// Returns an instance of the currency box with all the properties of the one in use.
        /// </summary>
        /// <returns>A copy of the type of Field with all properties.</returns>
        public override Field Clone()
        {
            CurrencyBox txt = new CurrencyBox();
            CopyTo(txt);
            return txt;
        }

        /// <summary>
        /// Gets the format string to use.
        /// </summary>
        /// <returns>The formatting string.</returns>
        protected override string GetFormatString()
        {
            var embeded = "0.";
            for (int i = 0; i < Precision; i++)
                embeded += "#";

            // With Precision 2 this yields "{0:#,0.##}", so 1234.5 formats as "1,234.5" with
            // trailing decimal zeros dropped; Precision 0 leaves "0." and shows whole numbers
            // only.
            return "{0:#," + embeded + "}";
        }

        /// <summary>
        /// Gets the styles that are allowed in the string.
        /// </summary>
        /// <returns>The number style.</returns>
        public sealed override NumberStyles GetNumberStyles()
        {
            // Exponents, currency symbols and surrounding whitespace are not among these styles,
            // so input containing them fails to parse.
            return NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands;
        }

        public double GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return GetDoubleValue(model, containerIdentificator);
        }

        public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options)
        {
            // Writes the value as a JSON number, not as the formatted display string.
            writer.WriteValue(GetValue(model, container));
        }

        internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
        {
            if (json == null)
                throw new ArgumentNullException("json");

            // The base class reads its own properties first; the length check here only adds an
            // error and does not stop the import.
            base.JsonDeserialize(json, context);
            string name = json["name"]?.Value<string>();
            int? maxChars = json["maxChars"]?.Value<int>();
            // Lifted comparisons on a null int? are false, so a definition without maxChars raises
            // no error; only values outside 0 to 15 are reported.
            if (maxChars > 15 || maxChars < 0)
                context.AddError("Numerisk '" + name + "' kan ha opp til 15 tegn.");
        }
    }
}
