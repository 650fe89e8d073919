/*
 * File entry for a submitted form, written by MeldingsMetadata as the nested "skjemafil" object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Integration.KsFiks
{
    public class Skjemafil
    {
        public string nedlastingslenke { get; set; }
        public string filnavn { get; set; }
        public string mimeType { get; set; }
        public int size { get; set; }
    }
}
