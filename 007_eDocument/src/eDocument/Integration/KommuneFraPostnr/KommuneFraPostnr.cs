using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using eDocument.Controls;

namespace eDocument.Integration.KommuneFraPostnr
{
    /// <summary>
    /// What the postal code lookup can put in a field.
    /// </summary>
    public enum Output
    {
        Kommunenummer,
        Kommunenavn,
        Poststed,
    }

    /// <summary>
    /// Fills in the municipality (number and name) and the postal place of a four-digit postal
    /// code from Posten's postal code register: the tab-separated file (postal code, place,
    /// municipality number, municipality name, category; Windows-1252) named by the setting
    /// eDocument.Integration.KommuneFraPostnr.Register, a path relative to the application's folder
    /// unless rooted (App_Data/Postnummerregister-ansi.txt by default). The file is read again when
    /// it changes.
    /// </summary>
    [Serializable]
    [CustomField("Finn kommune fra postnr", typeof(KommuneFraPostnrPropertyGridObject))]
    public sealed class KommuneFraPostnr : SingleInputPrefillIntegrationBase<Output>
    {
        private sealed class Entry
        {
            public string Poststed, Kommunenummer, Kommunenavn;
        }

        private static readonly object Lock = new object();
        private static string _loadedPath;
        private static DateTime _loadedTime;
        private static Dictionary<string, Entry> _register;

        public override Task Trigger(PrefillIntegrationContext context)
        {
            // Outputs are cleared first, so an unknown code leaves the fields empty.
            ClearOutputValues(context);
            string postalCode = GetInputValue(context)?.Trim();
            if (string.IsNullOrEmpty(postalCode))
                return Task.CompletedTask;
            if (Register().TryGetValue(postalCode, out Entry entry))
            {
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Kommunenummer, entry.Kommunenummer, context);
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Kommunenavn, entry.Kommunenavn, context);
                SetOutputValue(global::eDocument.Integration.KommuneFraPostnr.Output.Poststed, entry.Poststed, context);
            }
            return Task.CompletedTask;
        }

        private static Dictionary<string, Entry> Register()
        {
            string path = ConfigurationManager.AppSettings["eDocument.Integration.KommuneFraPostnr.Register"];
            if (string.IsNullOrWhiteSpace(path))
                path = Path.Combine("App_Data", "Postnummerregister-ansi.txt");
            if (!Path.IsPathRooted(path))
                path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            lock (Lock)
            {
                DateTime written = File.GetLastWriteTimeUtc(path);
                if (_register == null || path != _loadedPath || written != _loadedTime)
                {
                    var register = new Dictionary<string, Entry>();
                    foreach (string line in File.ReadAllLines(path, Encoding.GetEncoding(1252)))
                    {
                        string[] columns = line.Split('\t');
                        if (columns.Length < 4)
                            continue;
                        register[columns[0].Trim()] = new Entry { Poststed = columns[1].Trim(), Kommunenummer = columns[2].Trim(), Kommunenavn = columns[3].Trim() };
                    }
                    _register = register;
                    _loadedPath = path;
                    _loadedTime = written;
                }
                return _register;
            }
        }
    }
}
