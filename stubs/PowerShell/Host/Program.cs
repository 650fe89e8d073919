// Stand-in for the PowerShell console (powershell.exe), doing the host's part only: it loads the snap-in assemblies
// named on its command line (as Import-Module does), reads typed command lines ("Add-Server alias http://… user pass",
// "Add-Subscription user formId -Force"), finds the cmdlet by its [Cmdlet] verb and noun, sets its [Parameter]
// properties by name (or alias, or a unique prefix) and by position, runs it and prints what it writes.
// Supported: single- and double-quoted words, switches (-Force, -Force:$false), comma lists for array parameters
// ("a,b" or "a, b", each part converted to the element type), the common -Verbose and -Debug.
// No pipeline, variables or expressions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Text;

namespace PowerShell.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var cmdlets = args.SelectMany(a => CmdletsOf(Assembly.LoadFrom(Path.GetFullPath(a)))).ToList();
            string line;
            while (true)
            {
                Console.Write("PS " + Environment.CurrentDirectory + "> ");
                if ((line = Console.ReadLine()) == null || line.Trim() == "exit") return 0;
                if (line.Trim().Length > 0) Run(cmdlets, line, Console.Out, Console.Error);
            }
        }

        /// <summary>The cmdlet classes of a snap-in assembly.</summary>
        public static IEnumerable<Type> CmdletsOf(Assembly assembly)
        {
            return assembly.GetTypes().Where(t => !t.IsAbstract && typeof(Cmdlet).IsAssignableFrom(t) && t.GetCustomAttribute<CmdletAttribute>() != null);
        }

        /// <summary>Runs one command line, writing the cmdlet's output to output and a failure, as PowerShell does, to error.</summary>
        public static void Run(IEnumerable<Type> cmdlets, string line, TextWriter output, TextWriter error)
        {
            string name = null;
            try
            {
                var words = Split(line);
                name = words[0];
                var runtime = new Runtime(output);
                var cmdlet = Bind(cmdlets, words, runtime);
                foreach (var step in new[] { "BeginProcessing", "ProcessRecord", "EndProcessing" })
                    typeof(Cmdlet).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmdlet, null);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                error.WriteLine((name == null ? "" : name + " : ") + e.Message);
            }
        }

        /// <summary>Splits a command line into words: blanks separate them, quotes ('…' or "…") hold blanks.</summary>
        public static List<string> Split(string line)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            bool inWord = false;
            char quote = '\0';
            foreach (char c in line)
            {
                if (quote != '\0')
                {
                    if (c == quote) quote = '\0';
                    else word.Append(c);
                }
                else if (c == '\'' || c == '"') { quote = c; inWord = true; }
                else if (char.IsWhiteSpace(c))
                {
                    if (word.Length > 0 && word[word.Length - 1] == ',') continue;
                    if (inWord) words.Add(word.ToString());
                    word.Clear();
                    inWord = false;
                }
                else { word.Append(c); inWord = true; }
            }
            if (quote != '\0') throw new FormatException("The string is missing the terminator: " + quote + ".");
            if (inWord) words.Add(word.ToString());
            return words;
        }

        /// <summary>
        /// Creates the cmdlet that words[0] names (Verb-Noun, in any case) and sets its parameters from the other words.
        /// </summary>
        public static Cmdlet Bind(IEnumerable<Type> cmdlets, IList<string> words, ICommandRuntime runtime)
        {
            var type = cmdlets.FirstOrDefault(t =>
            {
                var attribute = t.GetCustomAttribute<CmdletAttribute>();
                return string.Equals(attribute.VerbName + "-" + attribute.NounName, words[0], StringComparison.OrdinalIgnoreCase);
            }) ?? throw new ArgumentException("The term '" + words[0] + "' is not recognized as the name of a cmdlet.");
            var cmdlet = (Cmdlet)Activator.CreateInstance(type);
            cmdlet.CommandRuntime = runtime;
            var parameters = type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.GetCustomAttributes<ParameterAttribute>().Any()).ToList();
            var positional = new Queue<PropertyInfo>(parameters
                .Select(p => (Property: p, p.GetCustomAttributes<ParameterAttribute>().First().Position))
                .Where(p => p.Position >= 0).OrderBy(p => p.Position).Select(p => p.Property));
            var bound = new HashSet<PropertyInfo>();

            for (int i = 1; i < words.Count; i++)
            {
                string word = words[i];
                PropertyInfo property;
                string value = null;
                if (word.Length > 1 && word[0] == '-' && !char.IsDigit(word[1]))
                {
                    string parameterName = word.Substring(1);
                    int colon = parameterName.IndexOf(':');
                    if (colon >= 0)
                    {
                        value = parameterName.Substring(colon + 1);
                        parameterName = parameterName.Substring(0, colon);
                    }
                    // The colon value is ignored, so -Verbose:$false still turns verbose output
                    // on, and only these full names count: PowerShell's aliases -vb and -db and
                    // prefixes such as -Verb go on to Find.
                    if (string.Equals(parameterName, "Verbose", StringComparison.OrdinalIgnoreCase) || string.Equals(parameterName, "Debug", StringComparison.OrdinalIgnoreCase))
                    {
                        ((Runtime)runtime).Shows.Add(parameterName.ToLowerInvariant());
                        continue;
                    }
                    property = Find(parameters, parameterName);
                    if (value == null && property.PropertyType != typeof(SwitchParameter))
                    {
                        if (++i == words.Count) throw new ArgumentException("Missing an argument for parameter '" + property.Name + "'.");
                        value = words[i];
                    }
                }
                else
                {
                    while (positional.Count > 0 && bound.Contains(positional.Peek())) positional.Dequeue();
                    if (positional.Count == 0) throw new ArgumentException("A positional parameter cannot be found that accepts argument '" + word + "'.");
                    property = positional.Dequeue();
                    value = word;
                }
                if (!bound.Add(property)) throw new ArgumentException("Cannot bind parameter because parameter '" + property.Name + "' is specified more than once.");
                property.SetValue(cmdlet, Convert(value, property.PropertyType, property.Name));
            }

            // A missing mandatory parameter is an error here; PowerShell prompts for its value
            // instead.
            var missing = parameters.Where(p => !bound.Contains(p) && p.GetCustomAttributes<ParameterAttribute>().Any(a => a.Mandatory)).Select(p => p.Name).ToList();
            if (missing.Count > 0) throw new ArgumentException("Missing mandatory parameters: " + string.Join(", ", missing) + ".");
            return cmdlet;
        }

        // A parameter by its name, an alias, or a prefix of one name only.
        private static PropertyInfo Find(List<PropertyInfo> parameters, string name)
        {
            Func<PropertyInfo, IEnumerable<string>> names = p => new[] { p.Name }.Concat(p.GetCustomAttribute<AliasAttribute>()?.AliasNames ?? new string[0]);
            var exact = parameters.FirstOrDefault(p => names(p).Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)));
            if (exact != null) return exact;
            var prefixed = parameters.Where(p => p.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase)).ToList();
            if (prefixed.Count == 1) return prefixed[0];
            if (prefixed.Count > 1) throw new ArgumentException("Parameter cannot be processed because the parameter name '" + name + "' is ambiguous. Possible matches include: " + string.Join(" ", prefixed.Select(p => "-" + p.Name)) + ".");
            throw new ArgumentException("A parameter cannot be found that matches parameter name '" + name + "'.");
        }

        private static object Convert(string value, Type type, string name)
        {
            if (type == typeof(SwitchParameter))
                return new SwitchParameter(value == null || !string.Equals(value, "$false", StringComparison.OrdinalIgnoreCase));
            if (type.IsArray)
            {
                // Every comma splits, even one inside quotes, so 'a,b' gives two elements where
                // PowerShell keeps one string, and a quoted 'a, b' leaves a blank at the start of
                // the second part.
                var parts = value.Split(',');
                var array = Array.CreateInstance(type.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++) array.SetValue(Convert(parts[i], type.GetElementType(), name), i);
                return array;
            }
            try
            {
                return TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(type) ?? type).ConvertFromInvariantString(value);
            }
            catch (Exception e)
            {
                throw new ArgumentException("Cannot convert value '" + value + "' of parameter '" + name + "' to type " + type.Name + ": " + e.Message);
            }
        }

        /// <summary>What a cmdlet writes: objects one by one (a string as it is, another object as its public properties).</summary>
        private sealed class Runtime : ICommandRuntime
        {
            private readonly TextWriter _output;
            public readonly HashSet<string> Shows = new HashSet<string>();

            public Runtime(TextWriter output) { _output = output; }

            public void WriteObject(object sendToPipeline) => WriteObject(sendToPipeline, false);

            public void WriteObject(object sendToPipeline, bool enumerateCollection)
            {
                // Without enumerateCollection a collection is written as one object with its own
                // properties (such as Count) listed, where PowerShell's default output still shows
                // its elements.
                if (enumerateCollection && sendToPipeline is IEnumerable items && !(sendToPipeline is string))
                    foreach (var item in items) Write(item);
                else Write(sendToPipeline);
            }

            private void Write(object item)
            {
                if (item == null) return;
                var properties = item.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0).ToList();
                if (item is string || item.GetType().IsPrimitive || properties.Count == 0)
                {
                    _output.WriteLine(item);
                    return;
                }
                // Every object with properties is printed as a list; PowerShell's default
                // formatting shows an object with at most four properties as a table.
                int width = properties.Max(p => p.Name.Length);
                _output.WriteLine();
                foreach (var property in properties)
                    _output.WriteLine(property.Name.PadRight(width) + " : " + property.GetValue(item));
                _output.WriteLine();
            }

            public void WriteDebug(string text) { if (Shows.Contains("debug")) _output.WriteLine("DEBUG: " + text); }
            public void WriteVerbose(string text) { if (Shows.Contains("verbose")) _output.WriteLine("VERBOSE: " + text); }
        }
    }
}
