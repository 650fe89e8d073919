// XmlCsvReader: reads a delimited text file (CSV, or tab- or semicolon-separated) as XML, one
// element per row under a root element, one child element per column. Written for this project
// from its caller (ZipCodeService reads the postal code register through it); the library class of
// that name is not to be had here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Xml {
    public class XmlCsvReader : XmlReader {
        private readonly Uri _location;
        private readonly XmlNameTable _nameTable;
        private XmlReader _reader;

        public XmlCsvReader(Uri location, XmlNameTable nameTable) {
            _location = location ?? throw new ArgumentNullException(nameof(location));
            _nameTable = nameTable ?? new NameTable();
            RootName = "root";
            RowName = "row";
            FirstRowHasColumnNames = true;
        }

        /// <summary>When set, the first line names the columns; else ColumnNames does, or a1, a2, ….</summary>
        public bool FirstRowHasColumnNames { get; set; }
        public string[] ColumnNames { get; set; }
        public string RootName { get; set; }
        public string RowName { get; set; }

        /// <summary>The file is read whole on the first Read: fetched from the location (file or http),
        /// decoded as ISO-8859-1 unless it starts with a byte order mark.</summary>
        private XmlReader Reader {
            get {
                if (_reader == null) {
                    string text;
                    using (var response = WebRequest.Create(_location).GetResponse())
                    using (var stream = response.GetResponseStream())
                    using (var textReader = new StreamReader(stream, Encoding.GetEncoding(28591), true))
                        text = textReader.ReadToEnd();
                    var root = new XElement(XmlConvert.EncodeLocalName(RootName));
                    var lines = text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                    char delimiter = DetectDelimiter(lines.Length > 0 ? lines[0] : "");
                    string[] names = ColumnNames;
                    for (int i = 0; i < lines.Length; i++) {
                        if (lines[i].Length == 0) continue;
                        var fields = SplitLine(lines[i], delimiter);
                        if (i == 0 && FirstRowHasColumnNames) {
                            if (names == null) names = fields.ToArray();
                            continue;
                        }
                        var row = new XElement(XmlConvert.EncodeLocalName(RowName));
                        for (int f = 0; f < fields.Count; f++) {
                            string name = names != null && f < names.Length ? names[f] : "a" + (f + 1);
                            row.Add(new XElement(XmlConvert.EncodeLocalName(name), fields[f]));
                        }
                        root.Add(row);
                    }
                    _reader = XmlReader.Create(new StringReader(root.ToString(SaveOptions.DisableFormatting)),
                        new XmlReaderSettings { NameTable = _nameTable }, _location.AbsoluteUri);
                }
                return _reader;
            }
        }

        /// <summary>Tab, then semicolon, then comma: the first that the first line holds.</summary>
        private static char DetectDelimiter(string line) {
            foreach (char c in new[] { '\t', ';', ',' })
                if (line.IndexOf(c) >= 0) return c;
            return ',';
        }

        /// <summary>Fields split on the delimiter; a field in double quotes may hold the delimiter, and "" stands for a quote.</summary>
        private static List<string> SplitLine(string line, char delimiter) {
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++) {
                char c = line[i];
                if (quoted) {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else field.Append(c);
                }
                else if (c == '"' && field.Length == 0) quoted = true;
                else if (c == delimiter) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields;
        }

        public override int AttributeCount => Reader.AttributeCount;
        public override string BaseURI => Reader.BaseURI;
        public override int Depth => Reader.Depth;
        public override bool EOF => Reader.EOF;
        public override bool IsEmptyElement => Reader.IsEmptyElement;
        public override string LocalName => Reader.LocalName;
        public override string NamespaceURI => Reader.NamespaceURI;
        public override XmlNameTable NameTable => _nameTable;
        public override XmlNodeType NodeType => Reader.NodeType;
        public override string Prefix => Reader.Prefix;
        public override ReadState ReadState => _reader == null ? ReadState.Initial : _reader.ReadState;
        public override string Value => Reader.Value;
        public override string GetAttribute(int i) => Reader.GetAttribute(i);
        public override string GetAttribute(string name) => Reader.GetAttribute(name);
        public override string GetAttribute(string name, string namespaceURI) => Reader.GetAttribute(name, namespaceURI);
        public override string LookupNamespace(string prefix) => Reader.LookupNamespace(prefix);
        public override bool MoveToAttribute(string name) => Reader.MoveToAttribute(name);
        public override bool MoveToAttribute(string name, string ns) => Reader.MoveToAttribute(name, ns);
        public override bool MoveToElement() => Reader.MoveToElement();
        public override bool MoveToFirstAttribute() => Reader.MoveToFirstAttribute();
        public override bool MoveToNextAttribute() => Reader.MoveToNextAttribute();
        public override bool Read() => Reader.Read();
        public override bool ReadAttributeValue() => Reader.ReadAttributeValue();
        public override void ResolveEntity() => Reader.ResolveEntity();
        public override void Close() => _reader?.Close();
    }
}
