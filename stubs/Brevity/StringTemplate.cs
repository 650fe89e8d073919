// Stand-in for Brevity's string templates (called members only): "text <name>".Set("name", v).Render().
// The rendering is done by the served StringTemplate 4 engine.
using System;
using System.Collections.Generic;

namespace Brevity.StringTemplate
{
    /// <summary>
    /// Set collects the values in a dictionary, a later value replacing an earlier one. Render gets
    /// the start and stop characters for the delimiter and rewrites all-digit placeholders, so
    /// "&lt;12&gt;" becomes "&lt;_12&gt;". It then adds each value under the key rewritten the same
    /// way and lets the StringTemplate engine render the result.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>The characters around a placeholder: &lt;name&gt; (the default), {name} or $name$.</summary>
        public enum Delimiter
        {
            Angle,
            Curly,
            Dollar
        }

        internal static void Chars(Delimiter delimiter, out char start, out char stop)
        {
            switch (delimiter)
            {
                case Delimiter.Curly: start = '{'; stop = '}'; break;
                case Delimiter.Dollar: start = '$'; stop = '$'; break;
                default: start = '<'; stop = '>'; break;
            }
        }
    }

    public static class StringTemplateExtensions
    {
        /// <summary>A template text with the values set on it so far; Set again replaces a value.</summary>
        public class Template
        {
            private readonly string _text;
            private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

            public Template(string text)
            {
                _text = text ?? String.Empty;
            }

            public Template Set(string name, object value)
            {
                _values[name] = value;
                return this;
            }

            public string Render()
            {
                return Render(StringExtensions.Delimiter.Angle);
            }

            public string Render(StringExtensions.Delimiter delimiter)
            {
                char start, stop;
                StringExtensions.Chars(delimiter, out start, out stop);
                var template = new Antlr4.StringTemplate.Template(Escape(start, stop), start, stop);
                foreach (var pair in _values)
                    template.Add(Key(pair.Key), pair.Value);
                return template.Render();
            }

            public override string ToString()
            {
                return Render();
            }

            public static implicit operator string(Template template)
            {
                return template == null ? null : template.Render();
            }

            // StringTemplate names cannot start with a digit: "{0}" is set as "0" and rendered as "_0".
            private static string Key(string name)
            {
                return name.Length > 0 && Char.IsDigit(name[0]) ? "_" + name : name;
            }

            private string Escape(char start, char stop)
            {
                var result = new System.Text.StringBuilder(_text.Length);
                for (int i = 0; i < _text.Length; i++)
                {
                    var c = _text[i];
                    if (c == start && i + 1 < _text.Length && Char.IsDigit(_text[i + 1]))
                    {
                        int end = _text.IndexOf(stop, i + 1);
                        if (end > 0 && IsNumber(_text, i + 1, end))
                        {
                            result.Append(start).Append('_').Append(_text, i + 1, end - i);
                            i = end;
                            continue;
                        }
                    }
                    result.Append(c);
                }
                return result.ToString();
            }

            private static bool IsNumber(string text, int from, int to)
            {
                for (int i = from; i < to; i++)
                    if (!Char.IsDigit(text[i])) return false;
                return true;
            }
        }

        public static Template Set(this string text, string name, object value)
        {
            return new Template(text).Set(name, value);
        }
    }
}
