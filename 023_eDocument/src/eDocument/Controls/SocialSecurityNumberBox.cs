/*
 * A text box for 11-digit identity numbers that adds its own checks on top of the
 * DeepStrictTextBox validation. Validate runs the base validation first, and only in Strict or
 * Elmer mode with a non-empty value does it go on. It checks the format and check digits,
 * optionally allows a 6-digit ddMMyy birthdate, can block numbers whose first or third digit
 * exceeds 3, and can test the derived birthdate against MinAge and MaxAge. Each failure sets an
 * error message, taken from a configured message if present and from a localized resource
 * otherwise. The caption is then filled into the message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Brevity.StringTemplate;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.PropertyLayer;
using eDocument.Core.Resources;
using eDocument.Core.Util;

namespace eDocument.Controls
{
    [ Serializable() ]
    public class SocialSecurityNumberBox : DeepStrictTextBox
    {
        /// <summary>
        /// dd: Days. MM: months. yy: years.
        /// </summary>
        private const string DateFormat = "ddMMyy";
        /// <summary>
        /// Names under which the properties below are serialized to JSON for the designer and
        /// viewer modes.
        /// </summary>
        private const string JsonProperty_BlockDNumber = "blockDNumber";
        private const string JsonProperty_MessageDNumberBlocked = "messageDNumberBlocked";
        private const string JsonProperty_BlockHNumber = "blockHNumber";
        private const string JsonProperty_MessageHNumberBlocked = "messageHNumberBlocked";
        private const string JsonProperty_AllowBirthdateOnly = "allowBirthdateOnly";
        private const string JsonProperty_MaxAge = "maxAge";
        private const string JsonProperty_MinAge = "minAge";
        private const string JsonProperty_MessageIncorrectInputRange = "messageIncorrectInputRange";

        public enum ViewModeAfterIdPortenPrefillTypes
        {
            NoLock = 0,
            Lock = 1,
            Hide = 2
        }

        /// <summary>
        /// The backing field of Signer, used only when the property layer does not take the value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool isSignerSync;
        private bool blockDNumber;
        private string messageDNumberBlocked;
        private bool blockHNumber;
        private string messageHNumberBlocked;
        private TimeSpanString minAge;
        private TimeSpanString maxAge;
        private string messageIncorrectDateRange;  // "DateBox_IncorrectInputRange".

        [JsonSerializable(JsonProperty_AllowBirthdateOnly, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool AllowBirthdateOnly
        {
            // Kept in the generic property store instead of a field, and reads as false when never
            // set.
            get
            {
                object obj = GetPropertyValue("AllowBirthdateOnly");

                if (obj == null)
                {
                    return false;
                }

                return Convert.ToBoolean(obj);
            }
            set
            {
                SetPropertyValue("AllowBirthdateOnly", value);
            }
        }

        [JsonSerializable(JsonProperty_BlockDNumber, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool BlockDNumber
        {
            get
            {
                return blockDNumber;
            }

            set
            {
                blockDNumber = value;
            }
        }

        [Localizable("Validation.DNumberBlocked", "SocialSecurityNumberBox_DNumberBlocked")]
        [JsonSerializable(JsonProperty_MessageDNumberBlocked, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageDNumberBlocked
        {
            get
            {
                return messageDNumberBlocked;
            }

            set
            {
                messageDNumberBlocked = value;
            }
        }

        [JsonSerializable(JsonProperty_BlockHNumber, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public bool BlockHNumber
        {
            get
            {
                return blockHNumber;
            }

            set
            {
                blockHNumber = value;
            }
        }

        [Localizable("Validation.HNumberBlocked", "SocialSecurityNumberBox_HNumberBlocked")]
        [JsonSerializable(JsonProperty_MessageHNumberBlocked, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageHNumberBlocked
        {
            get
            {
                return messageHNumberBlocked;
            }

            set
            {
                messageHNumberBlocked = value;
            }
        }

        [JsonSerializable(JsonProperty_MinAge, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public TimeSpanString MinAge
        {
            get
            {
                return minAge;
            }

            set
            {
                minAge = value;
            }
        }

        [JsonSerializable(JsonProperty_MaxAge, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public TimeSpanString MaxAge
        {
            get
            {
                return maxAge;
            }

            set
            {
                maxAge = value;
            }
        }

        /// <summary>
        /// Gets or sets the error message to be displayed in preview when the inserted date is not within the given range of dates.
        /// </summary>
        [Localizable("Validation.MessageIncorrectInputRange", "DateBox_IncorrectInputRange")]
        [JsonSerializable(JsonProperty_MessageIncorrectInputRange, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
        public string MessageIncorrectInputRange
        {
            get
            {
                return messageIncorrectDateRange;
            }

            set
            {
                messageIncorrectDateRange = value;
            }
        }

        [JsonSerializable("isSignerSync", JsonSerializeContext.Mode.Designer)]
        public bool Signer
        {
            [PropertyLayer(null)]
            get
            {
                return PropertyLayerAttribute.Get(this, isSignerSync);
            }
            [PropertyLayer(null)]
            set
            {
                // The field is written only when PropertyLayerAttribute.Set returns false, that
                // is, when the layer did not accept the value.
                if (!PropertyLayerAttribute.Set(this, value)) isSignerSync = value;
            }
        }

        [JsonSerializable("isSignerAsync", JsonSerializeContext.Mode.Designer)]
        public bool SignerAsync { get; set; }

        [JsonSerializable("viewModeAfterIdPortenPrefill", JsonSerializeContext.Mode.Designer)]
        public ViewModeAfterIdPortenPrefillTypes? ViewModeAfterIdPortenPrefill { get; set; }

        public override string JsonValidationType
        {
            get
            {
                return "ssno";
            }
        }

        public override string InputType
        {
            get
            {
                return "number";
            }
        }

        /// <summary>
        /// Allows digits only, which matches the regex check done in IsValidSocialSecurityNumber.
        /// </summary>
        public string InputPattern
        {
            get
            {
                return "[0-9]*";
            }
        }

        public SocialSecurityNumberBox()
        {
            // 11 is the length of a full number. The 6-digit birthdate form also fits within this
            // limit.
            MaxLength = 11;
            WidthField = 4;
        }

        public SocialSecurityNumberBox(DOM.Section parent)
            : base(parent)
        {
            MaxLength = 11;
            WidthField = 4;
        }

        public override Field Clone()
        {
            SocialSecurityNumberBox clone = new SocialSecurityNumberBox();
            CopyTo(clone);
            return clone;
        }

        /// <summary>
        /// Returns no expression, because this box applies its format rules in Validate.
        /// </summary>
        protected override string GetValidationExpression()
        {
            return null;
        }

        public override ValidateResult Validate(IValidateRequest request)
        {
            // Its own checks run only when the base validation passes, so base errors are kept as
            // they are.
            ValidateResult result = base.Validate(request);

            if (result.IsValid)
            {
                if ((request.ValidationMode == DOM.ValidationMode.Strict || request.ValidationMode == DOM.ValidationMode.Elmer))
                {
                    if (!IsEmpty(request.Model, request.ContainerIdentificator))
                    {
                        string value = GetStringValue(request.Model, request.ContainerIdentificator);

                        // A 6-digit value is accepted only when AllowBirthdateOnly is set, and
                        // then only if it parses as ddMMyy in the invariant culture. For example,
                        // "310299" fails because February has no day 31. When the flag is off, a
                        // 6-digit value falls through to the final else and is invalid.
                        if (AllowBirthdateOnly && value.Length == 6)
                        {
                            DateTime birthDate;
                            result.IsValid = DateTime.TryParseExact(value, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthDate);
                        }
                        else if (value.Length == 11)
                        {
                            // The full number must pass the regex, the all-zero rejection and both
                            // check digits.
                            result.IsValid = IsValidSocialSecurityNumber(value);
                        }
                        else
                        {
                            // Any other length, such as 9 digits, is a format error.
                            result.IsValid = false;
                        }

                        if (!result.IsValid)
                        {
                            result.ErrorMessage = !string.IsNullOrEmpty(MessageIncorrectInputFormat)
                                                      ? MessageIncorrectInputFormat
                                                      : GetValidationMessage(IncorrectInputFormat, request);
                            result.ErrorResource = GetErrorResource("MessageIncorrectInputFormat", request.HasResources);
                        }

                        if (result.IsValid)
                        {
                            // Runs only on 11-digit values, which were already proven to be all
                            // digits, so the conversion cannot fail. A first digit of 4 or more is
                            // rejected while BlockDNumber is set.
                            if (BlockDNumber && value.Length == 11)
                            {
                                if (Convert.ToInt32(value.Substring(0, 1)) > 3)
                                {
                                    result.IsValid = false;
                                    result.ErrorMessage = !string.IsNullOrEmpty(this.messageDNumberBlocked)
                                                              ? this.messageDNumberBlocked
                                                              : GetValidationMessage("SocialSecurityNumberBox_DNumberBlocked", request);
                                    result.ErrorResource = GetErrorResource("MessageDNumberBlocked", request.HasResources);
                                }
                            }
                        }

                        if (result.IsValid)
                        {
                            // Uses the same rule as the check above, applied to the third digit.
                            if (BlockHNumber && value.Length == 11)
                            {
                                if (Convert.ToInt32(value.Substring(2, 1)) > 3)
                                {
                                    result.IsValid = false;
                                    result.ErrorMessage = !string.IsNullOrEmpty(this.messageHNumberBlocked)
                                                              ? this.messageHNumberBlocked
                                                              : GetValidationMessage("SocialSecurityNumberBox_HNumberBlocked", request);
                                    result.ErrorResource = GetErrorResource("MessageHNumberBlocked", request.HasResources);
                                }
                            }
                        }

                        // Age limits are checked only for full 11-digit numbers, because a 6-digit
                        // birthdate is not converted here.
                        bool hasDateValidation = this.MaxAge != null || this.MinAge != null;

                        if (hasDateValidation && result.IsValid && value.Length == 11)
                        {
                            // Returns an 8-character ddMMyyyy string. A first or third digit above
                            // 3 is shifted down by 4 first.
                            string birthdateString = GetBirthDateFromSocialSecurityNumber(value);

                            DateTime birthdate;
                            // Parsing can still fail here, for example on an impossible date, and
                            // that failure is then reported with the range message.
                            result.IsValid = DateTime.TryParseExact(birthdateString, "ddMMyyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out birthdate);

                            if(result.IsValid && this.MaxAge != null)
                            {
                                // MaxAge is tested with true and MinAge with false, and both
                                // failures share the date-range message.
                                result.IsValid = this.MaxAge.IsAgeWithinValidDateRange(birthdate, true);
                            }

                            if(result.IsValid && this.MinAge != null)
                            {
                                result.IsValid = this.MinAge.IsAgeWithinValidDateRange(birthdate, false);
                            }

                            if (!result.IsValid)
                            {
                                result.ErrorMessage = !string.IsNullOrEmpty(this.messageIncorrectDateRange)
                                          ? this.messageIncorrectDateRange
                                          : GetValidationMessage("DateBox_IncorrectInputRange", request);
                                result.ErrorResource = GetErrorResource("messageIncorrectDateRange", request.HasResources);
                            }
                        }
                    }
                }
            }

            // Fills both the "0" and "caption" placeholders with Caption, so either template style
            // renders. This step runs for base errors too.
            if (!result.IsValid && result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();

            return result;
        }

        /// <summary>
        /// Checks run in order and the first failure decides the result. The regex guarantees
        /// exactly 11 digits before the checksum code indexes positions 0 to 10.
        /// </summary>
        public static bool IsValidSocialSecurityNumber(string socialSecurityNumber)
        {
            bool valid = true;

            if (socialSecurityNumber == null)
            {
                valid = false;
            }
            else if (socialSecurityNumber.Trim() == string.Empty)
            {
                valid = false;
            }
            else if (!Regex.Match(socialSecurityNumber, "^\\d{11}$").Success)
            {
                // See http://no.wikipedia.org/wiki/Personnummer for detailes about how to understand the first 11 numbers
                valid = false;
            }
            else if (string.CompareOrdinal(socialSecurityNumber, "00000000000") == 0)
            {
                // It is not permitted to use a number "00000000000"
                valid = false;
            }
            else if (!IsPassedModuloTest(socialSecurityNumber))
            {
                // See http://no.wikipedia.org/wiki/Fødselsnummer for detailed information about the validation method
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// See http://no.wikipedia.org/wiki/Fødselsnummer for detailed information about the validation method
        /// </summary>
        /// <param name="socialSecurityNumber"></param>
        /// <returns></returns>
        private static bool IsPassedModuloTest(string socialSecurityNumber)
        {
            bool result = true;
            // Converts each character to its digit value, so ssnList holds 11 integers.
            char[] chars = socialSecurityNumber.ToCharArray();

            List<int> ssnList = new List<int>();
            foreach(char character in chars)
            {
                ssnList.Add(Convert.ToInt32(character.ToString()));
            }

            // Calculate control digit 1
            int sum = 0;
            // The first check digit is a weighted sum of digits 0 to 8 using the weights shown.
            sum += 3 * ssnList[0];
            sum += 7 * ssnList[1];
            sum += 6 * ssnList[2];
            sum += 1 * ssnList[3];
            sum += 8 * ssnList[4];
            sum += 9 * ssnList[5];
            sum += 4 * ssnList[6];
            sum += 5 * ssnList[7];
            sum += 2 * ssnList[8];

            // The two lines below compute 11 minus the remainder of sum divided by 11. For
            // example, a sum of 105 gives 105 minus 99, which is 6, so the expected digit is 5.
            int divisionResult = sum / 11;
            int difference = 11 - (sum - (11 * divisionResult));

            // A difference of 10, as from a sum of 100 with remainder 1, cannot be written as one
            // digit, so the number is rejected.
            if (difference == 10)
            {
                result = false;
            }

            // A remainder of 0 gives 11, and that maps to a check digit of 0. A sum of 121 is one
            // example.
            if (difference == 11)
            {
                difference = 0;
            }

            // The computed digit must equal position 9. Otherwise only the result changes, and the
            // second digit is still computed.
            if(!(difference == Convert.ToInt32(ssnList[9])))
            {
                result = false;
            }

            // Calculate control digit 2
            int sum1 = 0;
            // The second check digit uses new weights over positions 0 to 9, so it also covers the
            // first check digit.
            sum1 += 5 * ssnList[0];
            sum1 += 4 * ssnList[1];
            sum1 += 3 * ssnList[2];
            sum1 += 2 * ssnList[3];
            sum1 += 7 * ssnList[4];
            sum1 += 6 * ssnList[5];
            sum1 += 5 * ssnList[6];
            sum1 += 4 * ssnList[7];
            sum1 += 3 * ssnList[8];
            sum1 += 2 * ssnList[9];

            int divisionResult1 = sum1 / 11;
            int difference1 = 11 - (sum1 - (11 * divisionResult1));

            if (difference1 == 10)
            {
                result = false;
            }

            if (difference1 == 11)
            {
                difference1 = 0;
            }

            // The computed digit must equal position 10, the last digit.
            if (!(difference1 == Convert.ToInt32(ssnList[10])))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Calculates the birthdate for given social security number.
        /// Will return the birthday for obsolete social security numbers as well (issued before 2011).
        /// 
        /// Assumes the social security number is valid.
        /// 
        /// Information was given from: http://no.wikipedia.org/wiki/Personnummer
        /// </summary>
        /// <param name="val">Valid social security number.</param>
        /// <returns></returns>
        public static string GetBirthDateFromSocialSecurityNumber(string val)
        {
			// Starts from the ddMMyy part, the first six characters.
			string birthDateString = val.Substring(0, 6);

			// When the first digit is above 3, 4 is subtracted from it. For example, "410170"
			// becomes "010170". Otherwise, when the third digit is above 3, 4 is subtracted from
			// that digit, so "015170" becomes "011170".
			if (Convert.ToInt32(val.Substring(0, 1)) > 3)
			{
				// D-number
				birthDateString = (Convert.ToInt32(val.Substring(0, 1)) - 4).ToString() + val.Substring(1, 5);
			}
			else if (Convert.ToInt32(val.Substring(2, 1)) > 3)
			{
				// H-number
				birthDateString = val.Substring(0, 2) + (Convert.ToInt32(val.Substring(2, 1)) - 4).ToString() + val.Substring(3, 3);
			}

			// T7 is the three digits after the date, and YY is the two-digit year. Both choose the
			// century below.
			int T7 = Convert.ToInt32(val.Substring(6, 3));
			int YY = Convert.ToInt32(val.Substring(4, 2));

			// Each branch inserts the century before the year, at index 4. For example, T7 123
			// gives "01011970" from "010170", and T7 600 with YY 05 gives a year of 20xx. T7 from
			// 500 to 899 with YY of 40 or more falls to the last branch, so T7 750 with YY 60
			// gives 1860.
			if (T7 < 500 || (T7 >= 900 && YY >= 40))
				birthDateString = birthDateString.Insert(4, "19");
			else if (T7 >= 500 && YY < 40)
				birthDateString = birthDateString.Insert(4, "20");
			else
				birthDateString = birthDateString.Insert(4, "18");		//Personer født i 1854-1899 med tall mellom 500-749. For personer med tall mellom 750-899 er lista utvidet sånn at disse personene har rett til å registrere seg i folkeregisteret.

			return birthDateString;
        }
    }
}
