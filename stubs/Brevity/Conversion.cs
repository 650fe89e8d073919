// Stand-in for Brevity's conversions and string template defaults (called members only).
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace Brevity
{
    public static class ConversionExtensions
    {
        /// <summary>The text as a date and time, read with the current culture.</summary>
        public static DateTime ToDateTime(this string text)
        {
            return DateTime.Parse(text, CultureInfo.CurrentCulture);
        }

        /// <summary>Whether the regular expression matches somewhere in the text.</summary>
        public static bool IsMatch(this string text, string pattern)
        {
            return text != null && Regex.IsMatch(text, pattern);
        }

        /// <summary>The object as JSON; references back to an object already written are left out.</summary>
        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore });
        }
    }
}

namespace Brevity
{
    /// <summary>Times the block it is disposed at the end of, and hands the elapsed time to the callback.</summary>
    public sealed class Stopwatch : IDisposable
    {
        private readonly Action<TimeSpan> _elapsed;
        private readonly System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();

        public Stopwatch(Action<TimeSpan> elapsed)
        {
            _elapsed = elapsed;
        }

        public void Dispose()
        {
            _watch.Stop();
            _elapsed?.Invoke(_watch.Elapsed);
        }
    }
}

namespace Brevity.StringTemplate
{
    public static class StringTemplate
    {
        /// <summary>The delimiter a template is rendered with when none is given: &lt;name&gt;.</summary>
        public const StringExtensions.Delimiter DefaultDelimiter = StringExtensions.Delimiter.Angle;
    }
}
