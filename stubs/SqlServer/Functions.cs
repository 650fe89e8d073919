// Part of the SQL Server stand-in (see Program.cs): T-SQL built-in functions that SQLite lacks, as SQLite functions.
// Dates are stored as text "yyyy-MM-dd HH:mm:ss.fffffff", GUIDs as upper-case text, bits as 0/1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Registers every nested SqliteFunction subclass with SQLite once per process, so SQL written
    /// for SQL Server can run on SQLite; the shared helpers convert values through Wire and map
    /// date-part names.
    /// </summary>
    public static class Functions
    {
        private static bool registered;

        public static void Register()
        {
            if (registered) return;
            registered = true;
            foreach (var type in typeof(Functions).GetNestedTypes())
                if (typeof(SqliteFunction).IsAssignableFrom(type)) SqliteFunction.RegisterFunction(type);
        }

        private static bool IsNull(object v) { return v == null || v is DBNull; }
        private static string Text(object v) { return Wire.ToText(v); }
        /// <summary>
        /// Text such as '1.5' is parsed as a double and then rounded to even by Convert, so
        /// CONVERT(int, '1.5') gives 2 here, while SQL Server fails the conversion.
        /// </summary>
        private static long Int(object v) { return System.Convert.ToInt64(v is string ? double.Parse((string)v, CultureInfo.InvariantCulture) : v, CultureInfo.InvariantCulture); }

        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Len : SqliteFunction
        {
            public override object Invoke(object[] a) { return IsNull(a[0]) ? (object)DBNull.Value : (long)Text(a[0]).TrimEnd(' ').Length; }
        }

        [SqliteFunction(Name = "DATALENGTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class DataLength : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0])) return DBNull.Value;
                // Any value that is neither text nor bytes gives 8 here, while SQL Server gives
                // its type's storage size, such as 4 for an int; text always counts two bytes per
                // character, as nvarchar does, even where SQL Server would count varchar bytes.
                return a[0] is byte[] ? (long)((byte[])a[0]).Length : a[0] is string ? (long)((string)a[0]).Length * 2 : 8L;
            }
        }

        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class CharIndex : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0]) || IsNull(a[1])) return DBNull.Value;
                int start = a.Length > 2 && !IsNull(a[2]) ? Math.Max(0, (int)Int(a[2]) - 1) : 0;
                string s = Text(a[1]);
                if (start > s.Length) return 0L;
                return (long)(s.IndexOf(Text(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }

        [SqliteFunction(Name = "LEFT_", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Left : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0]) || IsNull(a[1])) return DBNull.Value;
                var s = Text(a[0]);
                // A negative length gives an empty string here, while SQL Server raises an invalid
                // length error; RIGHT_ below does the same.
                return s.Substring(0, (int)Math.Max(0, Math.Min(s.Length, Int(a[1]))));
            }
        }

        [SqliteFunction(Name = "RIGHT_", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Right : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0]) || IsNull(a[1])) return DBNull.Value;
                var s = Text(a[0]);
                int n = (int)Math.Max(0, Math.Min(s.Length, Int(a[1])));
                return s.Substring(s.Length - n);
            }
        }

        [SqliteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Reverse : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0])) return DBNull.Value;
                var c = Text(a[0]).ToCharArray();
                Array.Reverse(c);
                return new string(c);
            }
        }

        [SqliteFunction(Name = "REPLICATE", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Replicate : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0]) || IsNull(a[1])) return DBNull.Value;
                var sb = new StringBuilder();
                // A negative count gives an empty string here, while SQL Server's REPLICATE
                // returns NULL.
                for (long i = 0; i < Int(a[1]); i++) sb.Append(Text(a[0]));
                return sb.ToString();
            }
        }

        [SqliteFunction(Name = "SPACE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Space : SqliteFunction
        {
            /// <summary>
            /// A negative count gives an empty string here, while SQL Server's SPACE returns NULL.
            /// </summary>
            public override object Invoke(object[] a) { return IsNull(a[0]) ? (object)DBNull.Value : new string(' ', (int)Math.Max(0, Int(a[0]))); }
        }

        [SqliteFunction(Name = "STUFF", Arguments = 4, FuncType = FunctionType.Scalar)]
        public class Stuff : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0]) || IsNull(a[1]) || IsNull(a[2])) return DBNull.Value;
                var s = Text(a[0]);
                int start = (int)Int(a[1]) - 1, length = (int)Int(a[2]);
                if (start < 0 || start > s.Length || length < 0) return DBNull.Value;
                return s.Substring(0, start) + (IsNull(a[3]) ? "" : Text(a[3])) + s.Substring(Math.Min(s.Length, start + length));
            }
        }

        [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class Concat : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                var sb = new StringBuilder();
                foreach (var v in a) if (!IsNull(v)) sb.Append(Text(v));
                return sb.ToString();
            }
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class NewId : SqliteFunction
        {
            public override object Invoke(object[] a) { return Guid.NewGuid().ToString().ToUpperInvariant(); }
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class GetDate : SqliteFunction
        {
            public override object Invoke(object[] a) { return Wire.ToStorage(DateTime.Now); }
        }

        [SqliteFunction(Name = "SYSDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class SysDateTime : SqliteFunction
        {
            public override object Invoke(object[] a) { return Wire.ToStorage(DateTime.Now); }
        }

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] a) { return Wire.ToStorage(DateTime.UtcNow); }
        }

        [SqliteFunction(Name = "SYSUTCDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class SysUtcDateTime : SqliteFunction
        {
            public override object Invoke(object[] a) { return Wire.ToStorage(DateTime.UtcNow); }
        }

        [SqliteFunction(Name = "SYSDATETIMEOFFSET", Arguments = 0, FuncType = FunctionType.Scalar)]
        public class SysDateTimeOffset : SqliteFunction
        {
            public override object Invoke(object[] a) { return Wire.ToStorage(DateTimeOffset.Now); }
        }

        private static string Part(object p)
        {
            switch (Text(p).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                case "microsecond": case "mcs": return "microsecond";
                case "nanosecond": case "ns": return "nanosecond";
                default: throw new ArgumentException("'" + Text(p) + "' is not a recognized datepart option.");
            }
        }

        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateAdd : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[1]) || IsNull(a[2])) return DBNull.Value;
                var d = Wire.ToDateTime(a[2]);
                long n = Int(a[1]);
                switch (Part(a[0]))
                {
                    case "year": d = d.AddYears((int)n); break;
                    case "quarter": d = d.AddMonths((int)n * 3); break;
                    case "month": d = d.AddMonths((int)n); break;
                    case "dayofyear": case "day": case "weekday": d = d.AddDays(n); break;
                    case "week": d = d.AddDays(7 * n); break;
                    case "hour": d = d.AddHours(n); break;
                    case "minute": d = d.AddMinutes(n); break;
                    case "second": d = d.AddSeconds(n); break;
                    case "millisecond": d = d.AddMilliseconds(n); break;
                    case "microsecond": d = d.AddTicks(n * 10); break;
                    case "nanosecond": d = d.AddTicks(n / 100); break;
                }
                return Wire.ToStorage(d);
            }
        }

        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[1]) || IsNull(args[2])) return DBNull.Value;
                DateTime a = Wire.ToDateTime(args[1]), b = Wire.ToDateTime(args[2]);
                switch (Part(args[0]))
                {
                    case "year": return (long)(b.Year - a.Year);
                    case "quarter": return (long)((b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3);
                    case "month": return (long)((b.Year - a.Year) * 12 + b.Month - a.Month);
                    case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                    case "dayofyear": case "day": case "weekday": return (long)(b.Date - a.Date).TotalDays;
                    case "hour": return Truncated(a, b, TimeSpan.TicksPerHour);
                    case "minute": return Truncated(a, b, TimeSpan.TicksPerMinute);
                    case "second": return Truncated(a, b, TimeSpan.TicksPerSecond);
                    case "millisecond": return Truncated(a, b, TimeSpan.TicksPerMillisecond);
                    case "microsecond": return Truncated(a, b, 10);
                    default: return (b.Ticks - a.Ticks) * 100;
                }
            }

            private static long Truncated(DateTime a, DateTime b, long unit) { return b.Ticks / unit - a.Ticks / unit; }
        }

        private static long DatePartOf(string part, DateTime d)
        {
            switch (part)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "day": return d.Day;
                case "week": return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                // Sunday is always day 1 here, as in SQL Server under its default us_english
                // setting, but SET DATEFIRST is not honoured.
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                case "microsecond": return d.Ticks % TimeSpan.TicksPerSecond / 10;
                default: return d.Ticks % TimeSpan.TicksPerSecond * 100;
            }
        }

        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class DatePart : SqliteFunction
        {
            public override object Invoke(object[] a) { return IsNull(a[1]) ? (object)DBNull.Value : DatePartOf(Part(a[0]), Wire.ToDateTime(a[1])); }
        }

        [SqliteFunction(Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class DateName : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[1])) return DBNull.Value;
                var part = Part(a[0]);
                var d = Wire.ToDateTime(a[1]);
                // Month and weekday names are always English from the invariant culture, while SQL
                // Server uses the session language.
                if (part == "month") return d.ToString("MMMM", CultureInfo.InvariantCulture);
                if (part == "weekday") return d.ToString("dddd", CultureInfo.InvariantCulture);
                return DatePartOf(part, d).ToString(CultureInfo.InvariantCulture);
            }
        }

        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Year : SqliteFunction
        {
            public override object Invoke(object[] a) { return IsNull(a[0]) ? (object)DBNull.Value : (long)Wire.ToDateTime(a[0]).Year; }
        }

        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Month : SqliteFunction
        {
            public override object Invoke(object[] a) { return IsNull(a[0]) ? (object)DBNull.Value : (long)Wire.ToDateTime(a[0]).Month; }
        }

        [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Day : SqliteFunction
        {
            public override object Invoke(object[] a) { return IsNull(a[0]) ? (object)DBNull.Value : (long)Wire.ToDateTime(a[0]).Day; }
        }

        /// <summary>CONVERT(type, value[, style]) and the CASTs that SQLite has no cast for.</summary>
        [SqliteFunction(Name = "CONVERT", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class ConvertTo : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[1])) return DBNull.Value;
                return ConvertValue(Text(a[0]), a[1], a.Length > 2 && !IsNull(a[2]) ? (int)Int(a[2]) : -1);
            }
        }

        private static string DateStyle(int style)
        {
            switch (style % 100)
            {
                case 1: return "MM/dd/yyyy";
                case 2: return "yyyy.MM.dd";
                case 3: return "dd/MM/yyyy";
                case 4: return "dd.MM.yyyy";
                case 5: return "dd-MM-yyyy";
                case 8: return "HH:mm:ss";
                case 10: return "MM-dd-yyyy";
                case 11: return "yyyy/MM/dd";
                case 12: return "yyyyMMdd";
                case 20: return "yyyy-MM-dd HH:mm:ss";
                case 21: return "yyyy-MM-dd HH:mm:ss.fff";
                case 23: return "yyyy-MM-dd";
                case 26: case 27: return "yyyy-MM-ddTHH:mm:ss.fff";
                default: return null;
            }
        }

        public static object ConvertValue(string type, object value, int style)
        {
            byte precision, scale;
            var target = Types.Parse(type, out precision, out scale);
            switch (target)
            {
                case SqlType.Bit: return Wire.ToBool(value) ? 1L : 0L;
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    return value is double ? (long)(double)value : Int(value);
                case SqlType.Real: case SqlType.Float: case SqlType.Decimal: case SqlType.Money:
                    {
                        double d = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
                        // Decimal is held as a double, and Math.Round rounds halves to even, so
                        // 0.125 at scale 2 gives 0.12, where SQL Server rounds half away from zero
                        // to 0.13; precision is not checked.
                        return target == SqlType.Decimal ? Math.Round(d, scale) : d;
                    }
                case SqlType.UniqueIdentifier: return Wire.ToGuid(value).ToString().ToUpperInvariant();
                case SqlType.VarBinary: case SqlType.RowVersion:
                    return value is string ? Encoding.Unicode.GetBytes((string)value) : Wire.ToBytes(value);
                case SqlType.DateTime: case SqlType.SmallDateTime: case SqlType.DateTime2: case SqlType.Date:
                    {
                        DateTime d;
                        var format = style >= 0 ? DateStyle(style) : null;
                        if (!(value is string) || format == null
                            || !DateTime.TryParseExact(((string)value).Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                            d = Wire.ToDateTime(value);
                        return Wire.ToStorage(target == SqlType.Date ? d.Date : d);
                    }
                case SqlType.Time: return Wire.ToStorage(value is string && ((string)value).Length <= 16 ? TimeSpan.Parse((string)value, CultureInfo.InvariantCulture) : Wire.ToDateTime(value).TimeOfDay);
                case SqlType.DateTimeOffset: return Wire.ToStorage(DateTimeOffset.Parse(Text(value), CultureInfo.InvariantCulture));
                default:
                    {
                        string s;
                        var format = style >= 0 ? DateStyle(style) : null;
                        DateTime d;
                        if (format != null && value is string && DateTime.TryParseExact((string)value, Wire.DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                            s = d.ToString(format, CultureInfo.InvariantCulture);
                        else s = Text(value);
                        int open = type.IndexOf('('), length;
                        if (open > 0 && int.TryParse(type.Substring(open + 1).TrimEnd(')', ' '), out length) && length > 0 && s.Length > length)
                            s = s.Substring(0, length);
                        return s;
                    }
            }
        }

        /// <summary>LIKE as SQL Server has it: case-insensitive, with [set] and [^set] classes.</summary>
        [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
        public class Like : SqliteFunction
        {
            public override object Invoke(object[] a) { return Matches(a[0], a[1], null); }
        }

        [SqliteFunction(Name = "like", Arguments = 3, FuncType = FunctionType.Scalar)]
        public class LikeEscape : SqliteFunction
        {
            public override object Invoke(object[] a) { return Matches(a[0], a[1], IsNull(a[2]) ? null : Text(a[2])); }
        }

        private static readonly Dictionary<string, Regex> patterns = new Dictionary<string, Regex>();

        private static object Matches(object pattern, object value, string escape)
        {
            if (IsNull(pattern) || IsNull(value)) return DBNull.Value;
            string p = Text(pattern), key = p + "\u0001" + escape;
            Regex re;
            lock (patterns)
            {
                if (!patterns.TryGetValue(key, out re))
                {
                    var sb = new StringBuilder("^");
                    for (int i = 0; i < p.Length; i++)
                    {
                        char c = p[i];
                        // An escape string longer than one character is ignored here, while SQL
                        // Server rejects it with an error.
                        if (escape != null && escape.Length == 1 && c == escape[0] && i + 1 < p.Length) { sb.Append(Regex.Escape(p[++i].ToString())); continue; }
                        if (c == '%') sb.Append(".*");
                        else if (c == '_') sb.Append('.');
                        else if (c == '[' && p.IndexOf(']', i + 1) > i + 1)
                        {
                            int close = p.IndexOf(']', i + 1);
                            var set = p.Substring(i + 1, close - i - 1);
                            bool negate = set.StartsWith("^");
                            if (negate) set = set.Substring(1);
                            sb.Append('[').Append(negate ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                            i = close;
                        }
                        else sb.Append(Regex.Escape(c.ToString()));
                    }
                    sb.Append('$');
                    re = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    patterns[key] = re;
                }
            }
            return re.IsMatch(Text(value)) ? 1L : 0L;
        }

        /// <summary>The object name of 'db.dbo.name', '[dbo].[name]' or 'name'.</summary>
        [SqliteFunction(Name = "OBJECT_NAME_PART", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class ObjectNamePart : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0])) return DBNull.Value;
                var parts = Lexer.Tokenize(Text(a[0]));
                return parts.Count == 0 ? "" : parts[parts.Count - 1].Value;
            }
        }

        [SqliteFunction(Name = "DB_ID", Arguments = -1, FuncType = FunctionType.Scalar)]
        public class DbId : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                // With no argument this always returns 5, while SQL Server returns the id of the
                // current database; a named database gets its position in Program.Databases plus
                // one.
                if (a.Length == 0) return 5L;
                var names = Program.Databases();
                int at = names.FindIndex(n => string.Equals(n, Text(a[0]), StringComparison.OrdinalIgnoreCase));
                return at < 0 ? (object)DBNull.Value : (long)(at + 1);
            }
        }

        [SqliteFunction(Name = "SERVERPROPERTY", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class ServerProperty : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                // These are fixed answers, not read from any server, and any other property name
                // gives NULL.
                switch (Text(a[0]).ToLowerInvariant())
                {
                    case "engineedition": return 3L;
                    case "edition": return "Enterprise Edition (64-bit)";
                    case "productversion": return "11.0.3128.0";
                    case "productlevel": return "SP1";
                    case "servername": case "machinename": return Environment.MachineName;
                    case "collation": return "SQL_Latin1_General_CP1_CI_AS";
                    case "isfulltextinstalled": return 0L;
                    default: return DBNull.Value;
                }
            }
        }

        /// <summary>COMPRESS: GZip of the value (text as UTF-16, as SQL Server compresses nvarchar).</summary>
        [SqliteFunction(Name = "COMPRESS", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Compress : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0])) return DBNull.Value;
                var raw = a[0] is byte[] ? (byte[])a[0] : Encoding.Unicode.GetBytes(Text(a[0]));
                var ms = new MemoryStream();
                using (var gz = new GZipStream(ms, CompressionMode.Compress)) gz.Write(raw, 0, raw.Length);
                return ms.ToArray();
            }
        }

        [SqliteFunction(Name = "DECOMPRESS", Arguments = 1, FuncType = FunctionType.Scalar)]
        public class Decompress : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                if (IsNull(a[0])) return DBNull.Value;
                var ms = new MemoryStream();
                using (var gz = new GZipStream(new MemoryStream(Wire.ToBytes(a[0])), CompressionMode.Decompress)) gz.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
