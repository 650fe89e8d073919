namespace eDocument.Controls
{
    using eDocument.Core.JsonSerializer;
    using eDocument.DOM;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Represents a string that can be translated into a <see cref="DateTime"/> by adding a number to a <see cref="DateTime"/>. Example: 10 days, 4 months, 750 weeks or 100 years. 
    /// Calling the <see cref="ConvertToDateTime"/> will return a new DateTime after the above conversion takes place. 
    /// </summary>
    [Serializable()]
    public class TimeSpanString : IJsonSerializable
    {
        #region fields
        private int? _years;
        private int? _months;
        private int? _weeks;
        private int? _days;
        private bool _future;
        private string _s;
        #endregion

        #region properties
        public int? Years { get => _years; private set => _years = value; }
        public int? Months { get => _months; private set => _months = value; }
        public int? Weeks { get => _weeks; private set => _weeks = value; }
        public int? Days { get => _days; private set => _days = value; }
        public bool Future { get => _future; set => _future = value; }
        #endregion

        public TimeSpanString()
        {
        }

        #region constructors
        public TimeSpanString(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException(nameof(s));
            }

            ParseString(this, s);
        }
        #endregion

        #region operators
        ///<summary>
        /// Implicitly converts a <see cref="System.String"/> to a new instance of the <see cref="TimeSpanString"/>-class.
        ///</summary>
        ///<param name="s">A string where the last character is a letter and everything else is digits. 2y9m = 2 years and 9 months. 4d5w = 4 days and 5 weeks.
        ///The parser only recognizes 6 letters: y (year), å (year), m (month), w (week), u (week) and d (day).
        ///Digits directly followed by a letter is denoted as "blocks".  A string can contain multiple blocks. The blocks can't appear in random order, they have to be in the order: year, month, week, day.
        ///It is valid to have spaces between a digit and a letter or spaces between digits and spaces between letters  (E.g.: " 1 y2m 3  d").
        ///Lack of internal consistency within the string will result in undefined behavior or an exception. Minus-prefix means the duration will be in the past.
        ///</param>
        ///<return>Returns a new instance of <see cref="TimeSpanString"/>.</return>
        public static implicit operator TimeSpanString(string s)
        {
            return new TimeSpanString(s);
        }
        
        ///<summary>
        /// Implicitly converts an instance of the <see cref="TimeSpanString"/>-class to a <see cref="System.String"/>.
        ///</summary>
        ///<param name="s">An instance of <see cref="TimeSpanString"/> that will be converted to a string.</param>
        ///<return>Returns the original string.</return>
        public static implicit operator string(TimeSpanString s)
        {
            return s?._s;
        }
        
        ///<summary>
        /// Converts a <see cref="System.TimeSpan"/> to an instance of the <see cref="TimeSpanString"/>-class.
        ///</summary>
        ///<param name="timeSpan">
        ///A <see cref="System.TimeSpan">TimeSpan</see>-object that will be converted to a string expressing a timespan in days, do not use for validation.
        /// </param>
        ///<return>Returns a new instance of <see cref="TimeSpanString"/>.</return>
        public static implicit operator TimeSpanString(TimeSpan timeSpan)
        {
            // Only whole days are expressed; any remaining hours, minutes and seconds are dropped.
            return (TimeSpanString)$"{ timeSpan.Days }d";
        }
        #endregion

        #region methods
        /*Take string as input and parse it.*/
        private static void ParseString(TimeSpanString result, string s)
        {
            // The raw text is kept before trimming, so equality, hashing and string conversion all
            // use the untrimmed input.
            result._s = s;
            if (!string.IsNullOrEmpty(s))
            {
                s = s.Trim(); // trim the string

                Match match = Regex.Match(s, "^[\\d+-]", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    throw new FormatException("The string to parse must start with a digit or + or -.");
                }

                // The range a-å covers more than the recognised letters. The next check narrows it
                // to the six accepted units.
                match = Regex.Match(s, "[a-å]$", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    throw new FormatException("The string to parse must end with a letter.");
                }

                match = Regex.Match(s, @"[^\-yåmwud0-9\s]", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    throw new FormatException("One or more letters were not recognized. The parser recognizes the letters -, y, å, m, w, u, d.");
                }

                //match one or more digits followed by zero or more whitespace followed by "y" or "å", case insensitve, ("y" is "year", "å" is "år" in norwegian (same thing))
                match = Regex.Match(s, @"[\d]+[\s]*[yå]", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    // Drops only the unit letter. int.Parse accepts the spaces between digits and
                    // letter, but digits split by spaces inside one block match only the part next
                    // to the letter.
                    result.Years = int.Parse(match.Value.Remove(match.Value.Length - 1, 1));
                }

                //match one or more digits followed by zero or more whitespace followed by "m", case insensitve, "m" is "måned" in norwegian (same thing)
                match = Regex.Match(s, @"[\d]+[\s]*[m]", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    result.Months = int.Parse(match.Value.Remove(match.Value.Length - 1, 1));
                }

                //match one or more digits followed by zero or more whitespace followed by "w" or "u", case insensitve, "w" is "week", "u" is "uke" in norwegian  (same thing)
                match = Regex.Match(s, @"[\d]+[\s]*[wu]", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    result.Weeks = int.Parse(match.Value.Remove(match.Value.Length - 1, 1));
                }
                //match one or more digits followed by zero or more whitespace followed by "d", case insensitve, "d" is "day"
                match = Regex.Match(s, @"[\d]+[\s]*[d]", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    result.Days = int.Parse(match.Value.Remove(match.Value.Length - 1, 1));
                }
                // A minus anywhere in the string makes every unit point to the past. A plus or no
                // sign means the future.
                match = Regex.Match(s, @"[\-]");
                result.Future = true;
                if (match.Success)
                    result.Future = false;
            }
        }

        #endregion

        #region public methods  
        /// <summary>
        /// Checks a date against the date produced by <see cref="ConvertToDateTime"/>.
        /// </summary>
        /// <param name="date">Date to check.</param>
        /// <param name="max">If true the converted date is the maximum, otherwise it is the minimum.</param>
        /// <returns>Whether or not the date fits; always true when no string is set.</returns>
        public bool IsWithin (DateTime date, bool max)
        {
            bool result = true;
            if (!string.IsNullOrEmpty(_s))
            {
                DateTime tsd = ConvertToDateTime();
                if (max)
                    result = (date <= tsd);
                else
                    result = (date >= tsd);
            }
            return result;
        }

        /*Create a new DateTime by adding the parsed duration to today's date, forwards if Future is set, else backwards.*/
         internal DateTime ConvertToDateTime()
         {
            DateTime dateToConvert = DateTime.Today;
            
            if (Years.HasValue)
                dateToConvert = dateToConvert.AddYears(Years.Value * (Future ? 1 : -1));

            if (Months.HasValue)
                dateToConvert = dateToConvert.AddMonths(Months.Value * (Future ? 1 : -1));

            //A week consists of 7 days.
            if (Weeks.HasValue)
                dateToConvert = dateToConvert.AddDays(Weeks.Value * 7 * (Future ? 1 : -1));
            
            if (Days.HasValue)
                dateToConvert = dateToConvert.AddDays(Days.Value * (Future ? 1 : -1));

            return dateToConvert;
         }

        ///<summary> Compares a date to determine if it fits within the date indicated by the TimeSpanString. 
        ///E.g if TimeSpanString is 20y, and the date passed in is 22 years old, it is outside of the date. False returned.
        ///@maxAge (bool): If true the date is checked as max age. If false it is checked as minimum age. 
        /// </summary>
        /// 
        /// <param name="date"> Date to compare </param>
        /// <param name="maxAge"> Boolean to determine if the date is maximum or minimum age. If true it is checked as max age, if false it is checked as minimum age. </param>
        /// <returns> Boolean indicating if the date is within or outside of the TimeSpanString range. </returns>
        public bool IsAgeWithinValidDateRange(DateTime date, bool maxAge)
        {
            bool isWithin = true;
            if (!string.IsNullOrEmpty(_s))
            {
                DateTime tsd =  DateTime.Today;

                if (Years.HasValue)
                {
                    tsd = tsd.AddYears(Years.Value * -1);
                }

                if (Months.HasValue)
                {
                    tsd = tsd.AddMonths(Months.Value * -1);
                }

                //A week consists of 7 days.
                if (Weeks.HasValue)
                {
                    tsd = tsd.AddDays(Weeks.Value * 7 * -1);
                }

                if (Days.HasValue)
                {
                    tsd = tsd.AddDays(Days.Value * -1);
                }

                if (maxAge)
                {
                    if (date < tsd) isWithin = false;
                }
                else
                {
                    if (date > tsd) isWithin = false;
                }
            }
            return isWithin;
        }

        /*Ensure the string is parsed as a valid string, if there is stuff to parse in the first place we will return true, 
        otherwise false.
        */
        public bool IsSet() { 
            if (Days.HasValue || Weeks.HasValue || Months.HasValue || Years.HasValue) return true;
            return false;
        }

        #endregion

        /// <inheritdoc cref="IJsonSerializable.JsonSerialize"/>
        public JToken JsonSerialize(JsonSerializeContext context)
        {
            return _s;
        }

        /// <inheritdoc cref="IJsonSerializable.JsonDeserialize(JToken, JsonDeserializeContext)"/>
        public void JsonDeserialize(JToken json, JsonDeserializeContext context)
        {
            // Parses the stored string so the unit fields and direction are restored.
            ParseString(this, json.Value<string>());
        }

        /// <inheritdoc cref="Object.Equals(Object)"/>
        public override bool Equals(object obj)
        {
            var other = obj as TimeSpanString;
            if (other == null)
                return false;

            // Two instances are equal only when their raw strings are equal, so "1y" and " 1y" are
            // different.
            return _s == other._s;
        }
        /// <inheritdoc cref="Object.GetHashCode()"/>
        public override int GetHashCode()
        {
            return _s?.GetHashCode() ?? 0;
        }
    }
}
