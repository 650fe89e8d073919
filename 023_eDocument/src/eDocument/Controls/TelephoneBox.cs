/*
 * Implements a telephone-number text box that checks input against a regular expression built from
 * the digit limits and the country-code setting, after stripping whitespace when that is allowed.
 * Each setting is kept in its own backing field and serialized in both designer and viewer modes.
 * The nullable fields let getters fall back to defaults when unset. Clone makes a new instance and
 * relies on CopyTo, which copies base state before the telephone settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using eDocument.Core;
using eDocument.DOM;
using eDocument.Core.Model;
using eDocument.Core.JsonSerializer;

namespace eDocument.Controls
{
    [Serializable]
    public class TelephoneBox : StrictTextBox
    {
        public override string JsonValidationType
        {
            get
            {
                return "tel";
            }
        }

        public override string InputType
        {
            get
            {
                return "tel";
            }
        }

        private bool allowCountryCodePrefix;

        [JsonSerializable(JsonProperty_AllowCountryCodePrefix, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool AllowCountryCodePrefix
        {
            get { return allowCountryCodePrefix; }
            set { allowCountryCodePrefix = value; }
        }

        private const string JsonProperty_MinDigits = "minDigits";
        private const string JsonProperty_MaxDigits = "maxDigits";
        private const string JsonProperty_AllowWhiteSpace = "allowWhiteSpace";
        private const string JsonProperty_AllowCountryCodePrefix = "allowCountryCodePrefix";

        private int? minDigits;

        [JsonSerializable(JsonProperty_MinDigits, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int MinDigits
        {
            // An unset value reads as 8.
            get { return minDigits.HasValue ? minDigits.Value : 8; }
            set { minDigits = value; }
        }

        private int? maxDigits;

        [JsonSerializable(JsonProperty_MaxDigits, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public int MaxDigits
        {
            get { return maxDigits.HasValue ? maxDigits.Value : 8; }
            set {
                maxDigits = value;
                // This only ever raises MaxLength so the box can hold the configured digits, and
                // it never lowers it; for example, MaxLength 12 with MaxDigits 15 becomes
                // MaxLength 15.
                if (maxDigits > this.MaxLength && maxDigits.HasValue == true)
                {
                    MaxLength = maxDigits.Value;
                }
            }
        }

        private bool? allowWhiteSpace;

        [JsonSerializable(JsonProperty_AllowWhiteSpace, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool AllowWhiteSpace
        {
            get { return allowWhiteSpace.HasValue ? allowWhiteSpace.Value : true; }
            set { allowWhiteSpace = value; }
        }

        public TelephoneBox()
        {
            // MaxLength is set before MaxDigits, so the MaxDigits setter compares 12 with 12 and
            // leaves MaxLength unchanged.
            this.MaxLength = 12;
            this.MinDigits = 8;
            this.MaxDigits = 12;
            this.WidthField = 8;
            this.AllowWhiteSpace = true;
        }
        public TelephoneBox(Section parent)
            : base(parent)
        {
            this.MaxLength = 12;
            this.MinDigits = 8;
            this.MaxDigits = 12;
            this.WidthField = 8;
            this.AllowWhiteSpace = true;
        }

        public override Field Clone()
        {
            TelephoneBox r = new TelephoneBox();
            CopyTo(r);
            return r;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);

            // The target must be a TelephoneBox, or the cast throws InvalidCastException.
            TelephoneBox r = (TelephoneBox)to;
            r.allowCountryCodePrefix = allowCountryCodePrefix;

            // Min and max are copied through their getters, so defaults become explicit values on
            // the copy, while allowWhiteSpace keeps its raw nullable state.
            r.minDigits = MinDigits;
            r.maxDigits = MaxDigits;
            r.allowWhiteSpace = allowWhiteSpace;
        }

        protected override string GetStringValueToValidate(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            string originalValue = base.GetStringValueToValidate(model, containerIdentificator);
            // Null or empty input passes through unchanged. When whitespace is not allowed, any
            // spaces stay in the value and fail the digit-only pattern.
            if (string.IsNullOrEmpty(originalValue) || !AllowWhiteSpace)
            {
                return originalValue;
            }
            else
            {
                // Remove all whitespaces
                StringBuilder sb = new StringBuilder();
                // For example, "0412 345 678" becomes "0412345678" before matching.
                foreach (char c in originalValue)
                    if (!Char.IsWhiteSpace(c))
                        sb.Append(c);
                return sb.ToString();
            }
        }

        protected override string GetValidationExpression()
        {
            StringBuilder result = new StringBuilder();

            int min = MinDigits;
            int max = MaxDigits;
            // The country-code allowance only widens the upper bound by 7 digits; the leading "+"
            // is optional in every case. With min 8 and max 12 the expression becomes
            // ^\+?[0-9]{8,19}$.
            if (AllowCountryCodePrefix)
            { max = max + 7; }

            String pattern = @"\+?" + @"[0-9]{" + min + "," + max + "}";


            result.Append("^" + pattern + "$");

            return result.ToString();
        }
    }
}
