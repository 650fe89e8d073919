// Stand-in for Brevity's general helpers (called members only).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Brevity
{
    public static class FormatExtensions
    {
        /// <summary>The text with the suffix added unless it already ends with it.</summary>
        public static string EnsureTrailing(this string text, string suffix)
        {
            if (text == null) return suffix;
            return text.EndsWith(suffix, StringComparison.Ordinal) ? text : text + suffix;
        }

        /// <summary>The text cut to at most length characters, the suffix taking the place of the last ones; null stays null.</summary>
        public static string Truncate(this string text, int length, string suffix)
        {
            if (text == null || text.Length <= length) return text;
            suffix = suffix ?? String.Empty;
            return suffix.Length >= length ? text.Substring(0, length) : text.Substring(0, length - suffix.Length) + suffix;
        }

        /// <summary>The body of an HTTP GET of the URL, formatted with the arguments; a failed request throws WebException.</summary>
        public static string Get(this string url, params object[] args)
        {
            using (var client = new System.Net.WebClient { Encoding = Encoding.UTF8 })
                return client.DownloadString(args != null && args.Length > 0 ? String.Format(CultureInfo.InvariantCulture, url, args) : url);
        }

        /// <summary>The text with each character shown as '*' (for secrets in logs); null stays null.</summary>
        public static string Mask(this string text)
        {
            return text == null ? null : new string('*', text.Length);
        }

        /// <summary>The text with every occurrence of each of the given strings taken out.</summary>
        public static string Remove(this string text, string[] values)
        {
            if (text == null) return null;
            foreach (var value in values)
                if (!String.IsNullOrEmpty(value))
                    text = text.Replace(value, String.Empty);
            return text;
        }

        /// <summary>The text itself; throws ArgumentException naming it when it is null or empty.</summary>
        public static string Require(this string text, string name)
        {
            if (String.IsNullOrEmpty(text)) throw new ArgumentException(name + " is required.", name);
            return text;
        }

        /// <summary>The text as a whole number (invariant culture); throws when it is none.</summary>
        public static int ToInt(this string text)
        {
            return Int32.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        /// <summary>The text as a whole number (invariant culture), or the default when it is none.</summary>
        public static int ToInt(this string text, int defaultValue)
        {
            int result;
            return Int32.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
        }

        public static byte[] ToBinary(this string text, Encoding encoding)
        {
            return text == null ? null : encoding.GetBytes(text);
        }

        /// <summary>The rest of the stream's bytes, read to its end.</summary>
        public static byte[] ToBinary(this System.IO.Stream stream)
        {
            using (var buffer = new System.IO.MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        /// <summary>The XML document the text holds.</summary>
        public static XmlDocument ToXml(this string text)
        {
            var document = new XmlDocument();
            document.LoadXml(text);
            return document;
        }

        /// <summary>The items' texts joined with the separator.</summary>
        public static string Join<T>(this IEnumerable<T> items, string separator)
        {
            return String.Join(separator, items);
        }

        /// <summary>True for null or for a sequence with no items.</summary>
        public static bool IsNullOrEmpty(this IEnumerable items)
        {
            if (items == null) return true;
            var collection = items as ICollection;
            if (collection != null) return collection.Count == 0;
            return !items.GetEnumerator().MoveNext();
        }

        /// <summary>string.Format with the current culture.</summary>
        public static string FormatWith(this string format, params object[] args)
        {
            return String.Format(CultureInfo.CurrentCulture, format, args ?? new object[0]);
        }
    }

    public static class ExceptionExtensions
    {
        /// <summary>The messages of the exception and of each inner exception, one a line.</summary>
        public static string GetAllMessages(this Exception exception)
        {
            var messages = new StringBuilder();
            for (var e = exception; e != null; e = e.InnerException)
                messages.AppendLine(e.Message);
            return messages.ToString();
        }
    }

    public static class AssemblyExtensions
    {
        public static T GetCustomAttribute<T>(Assembly assembly) where T : Attribute
        {
            return assembly.GetCustomAttributes(typeof(T), false).OfType<T>().FirstOrDefault();
        }

        /// <summary>The assembly's attribute of that type, or the one the fallback makes when it has none.</summary>
        public static T GetCustomAttribute<T>(this Assembly assembly, Func<T> fallback) where T : Attribute
        {
            return GetCustomAttribute<T>(assembly) ?? fallback();
        }
    }
}
