/*
 * Turns free text, such as captions, into strings usable as XML names, and straightens closing
 * curly quotes in attribute values. One shared instance is reached through Instance. GetName
 * passes the text through a fixed chain of private replace steps, each returning a new string.
 * Most steps map a punctuation mark to an underscore and some drop characters, and each step sees
 * the output of the earlier ones. The last two steps strip characters XML cannot hold and replace
 * two byte values in the UTF-8 form.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Resources;

namespace eDocument.Core.Util
{
    public class NamingUtil
    {
        /// <summary>
        /// Put in front of a name whose first character is a digit.
        /// </summary>
        private string numberReplaceChar = "_";

        private NamingUtil()
        {
        }

        private static NamingUtil instance = new NamingUtil();
        /// <summary>
        /// Matches a low surrogate with no high surrogate before it, a high surrogate with no low
        /// surrogate after it, and control, byte-order-mark and noncharacter code points. Tab, line
        /// feed and carriage return fall outside the last character class.
        /// </summary>
        private static readonly Regex InvalidXmlChars = new Regex(
                                    @"(?<![\uD800-\uDBFF])[\uDC00-\uDFFF]|[\uD800-\uDBFF](?![\uDC00-\uDFFF])|[\x00-\x08\x0B\x0C\x0E-\x1F\x7F-\x9F\uFEFF\uFFFE\uFFFF]",
                                    RegexOptions.Compiled);
        public static NamingUtil Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The true flag makes any call a compile error. This chain lacks the leading-digit,
        /// bracket, colon and several other steps that GetName has.
        /// </summary>
        [Obsolete("No longer in use. Use GetName", true)]
        public string GetOptionName(string s)
        {
            if (s == null || (s != null && s.Length == 0))
                return s;

            s = RemoveWhitespace(s);
            s = RemoveSlashes(s);
            s = RemoveQuesionMarks(s);
            s = RemoveAsterisk(s);
            s = RemoveCommas(s);
            s = RemoveSingleQuote(s);
            s = RemoveHyphens(s);
            s = RemovePipes(s);
            s = RemoveExclamation(s);
            s = RemovePlus(s);
            s = RemoveAt(s);
            s = RemovePercent(s);
            s = RemoveTankeStrek(s);
            return s;
        }

        /// <summary>
        /// Makes attribute values in xml able to handle quotes in both ends
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string GetAttributteValue(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                // Only U+201D is replaced, with a straight quote; null and empty input come back
                // unchanged.
                return s.Replace("”", "\"");
            }
            return s;
        }

        /// <summary>
        /// Fixes wrong characters for Xml identifiers. However, it is not intended to be optimized
        /// for speed.
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public string GetName(string s)
        {
            // Null and empty input is returned as given, so null stays null.
            if (s == null || (s != null && s.Length == 0))
                return s;

            // The order of steps matters. The digit check runs after spaces and slashes are
            // replaced, and RemoveTankeStrek runs after RemoveHyphens, so the dash it writes stays
            // as "-". Example: "1 Total (kr)" becomes "1_Total_(kr)", then "_1_Total_(kr)", then
            // "_1_Total__kr_"; "50%" becomes "_50_Percent_".
            s = RemoveWhitespace(s);
            s = RemoveSlashes(s);
            s = RemoveNumbersInBeginningOfName(s);
            s = RemoveQuesionMarks(s);
            s = RemoveCommas(s);
            s = RemoveParentheses(s);
            s = RemoveHyphens(s);
            s = RemovePercent(s);
            s = RemoveColons(s);
            s = RemoveQuotes(s);
            s = RemoveSquareBrackets(s);
            s = RemoveAngleBrackets(s);
            s = RemoveAsterisk(s);
            s = RemoveParagraph(s);
            s = RemoveSingleQuote(s);
            s = RemovePipes(s);
            s = RemoveExclamation(s);
            s = RemovePlus(s);
            s = RemoveAt(s);
            s = RemoveTankeStrek(s);
            s = RemoveAmpersand(s);
            s = RemoveInvalidXMLChars(s);
            s = RemoveCharsBasedOnHex(s);
            
            return s;
        }

        private string RemoveCharsBasedOnHex(string s){

			// Works on the UTF-8 bytes. Every byte of a multi-byte UTF-8 sequence is 128 or more,
			// so only single-byte characters can match, and decoding the changed bytes still gives
			// valid text.
			byte[] utf8String = Encoding.UTF8.GetBytes(s);
			List<byte> retVal = new List<byte>(utf8String.Length);
			// EKSEMPEL: hvis x == 9 eller x == 61 ersatt med 95
			foreach (byte x in utf8String) {
				byte remoteme = x;
				if(x == 9 || x == 61) remoteme = 95;
				retVal.Add(remoteme);
			}
			string encoded = Encoding.UTF8.GetString(retVal.ToArray());
			return encoded;
		}
        
        
        private static string RemoveInvalidXMLChars(string text)
		{
		    // Matched characters are deleted outright, so the name gets shorter.
		    if (string.IsNullOrEmpty(text)) return text;
		    return InvalidXmlChars.Replace(text, string.Empty);
		}
        
        /// <summary>
        /// Removes pipes.
        /// </summary>
        private string RemovePipes(string x)
        {
            x = x.Replace("|", "_");
            return x;
        }

        /// <summary>
        /// Removes exclamation. 
        /// </summary>
        private string RemoveExclamation(string x)
        {
            x = x.Replace("!", "_");
            return x;
        }

        private string RemoveParagraph(string x)
        {
            x = x.Replace("§", "_");
            return x;
        }

        private string RemoveQuotes(string x)
        {
            // Straight double quotes are dropped, not replaced with an underscore.
            x = x.Replace("\"", "");
            return x;
        }

        private string RemoveParentheses(string x)
        {
            x = x.Replace("(", "_");
            x = x.Replace(")", "_");
            return x;
        }

        private string RemoveHyphens(string x)
        {
            x = x.Replace("-", "_");
            return x;
        }
        private string RemovePercent(string x)
        {
            // A percent sign is spelled out: "a%b" becomes "a_Percent_b".
            x = x.Replace("%", "_Percent_");
            return x;
        }

        private string RemoveColons(string x)
        {
            x = x.Replace(":", "_");
            return x;
        }

        private string RemoveCommas(string x)
        {
            return x.Replace(",", "_");
        }

        private string RemoveNumbersInBeginningOfName(string s)
        {
            if (s.Length == 0)
            {
                return s;
            }
            else if (Regex.Match(s, @"^\d").Success)
            {
                // The digits are kept and only an underscore is prefixed, so "2nd" becomes "_2nd".
                // \d also matches non-ASCII decimal digits.
                return s.Insert(0, numberReplaceChar);
            }
            else
            {
                return s;
            }
        }

        private string RemoveSlashes(string s)
        {
            // Both kinds of slash become dots, not underscores.
            string temps = s.Replace("/", ".");
            temps = temps.Replace(@"\", ".");
            return temps;
        }

        private string RemoveQuesionMarks(string s)
        {
            return s.Replace("?", "_");
        }

        private string RemoveSingleQuote(string s)
        {
            return s.Replace("\'", "_");
        }

        /// <summary>
        /// Spaces become underscores and line feeds are removed; other whitespace is not touched
        /// here.
        /// </summary>
        private string RemoveWhitespace(string s)
        {
            //tar også vekk mellomromflerlinjestring
            return s.Replace(" ", "_").Replace("\n", "");
        }

        private string RemoveSquareBrackets(string s)
        {
            string temps = s.Replace("[", "_");
            temps = temps.Replace("]", "_");
            return temps;
        }

        private string RemoveAngleBrackets(string s)
        {
            string temps = s.Replace("<", "_");
            temps = temps.Replace(">", "_");
            return temps;
        }

        private string RemoveAsterisk(string s)
        {
            string temps = s.Replace("*", "_");
            return temps;
        }

        private string RemovePlus(string s)
        {
            string temps = s.Replace("+", "_");
            return temps;
        }

        private string RemoveTankeStrek(string s)
        {
            // The pattern is the single en dash character, which has no regex meaning, so this
            // acts as a plain replace.
            return Regex.Replace(s, '\u2013'.ToString(), '-'.ToString());
        }

        private string RemoveAmpersand(string s)
        {
            string temps = s.Replace("&", "_");
            return temps;
        }

        private string RemoveAt(string s)
        {
            string temps = s.Replace("@", "_");
            return temps;
        }

    }
}
