/*
 * Builds small forms with the fluent FormBuilder, fills models with ModelBuilder, and checks how
 * the engine handles them: serialization round trips, validation, calculations, HTML, PDF, CSV and
 * JSON output, property layers, DSL parsing, signed model JSON, and a set of narrower cases.
 * BuildForm gives several tests the same two-field form, and its out parameters hand back the
 * field objects that values and checks are keyed on. Each PDF test calls UseFontFolder before
 * generating, because that method sets the process-wide SystemRoot the generators read fonts from.
 * PdfText then pulls the visible text out of the PDF bytes, since the values cannot be found in
 * the raw, compressed file.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using eDocument.Controls;
using eDocument.Core.Dsl;
using eDocument.Core.Fluent;
using eDocument.Core.Model;
using eDocument.Core.ResponseGen.FriendlyPdf;
using eDocument.Core.ResponseGen.Html;
using eDocument.DOM;
using Newtonsoft.Json.Linq;
using Xunit;
using TextBox = eDocument.Controls.TextBox;
using Assert = Xunit.Assert;

namespace eDocument.Tests.Core
{
    public class FormEngineTests
    {
        /// <summary>
        /// Returns a one-page form holding a text field "name" and a number field "age"; the out
        /// parameters are the only handle tests get on the fields.
        /// </summary>
        private static priroRo BuildForm(out TextBox name, out NumberBox age)
        {
            priroRo form;
            // The chain is run only for its out results; its return value is dropped.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("person", "Person")
                        .Field("name", out name)
                        .Field("age", out age);
            // Captions are set after building; the round-trip test checks that "Name" survives
            // serialization, and the validation test expects it in the error message.
            name.Caption = "Name";
            age.Caption = "Age";
            return form;
        }

        [Fact]
        public void FluentFormRoundTripsThroughJsonXmlAndBinary()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            // The model is built apart from the form and later read through fields of deserialized
            // copies, so a field's link to its value must survive serialization.
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").SetValue(age, 42).Model;

            // The JSON and binary copies are both checked by the same loop below.
            var fromJson = priroRo.JsonDeserialize(form.JsonSerialize(JsonSerializeContext.Designer));
            var fromBinary = priroRo.BinaryDeserialize(form.BinarySerialize());
            foreach (var copy in new[] { fromJson, fromBinary })
            {
                var field = (TextBox)copy.GetFieldWithName("name");
                Assert.Equal("Name", field.Caption);
                Assert.Equal("Kari Nordmann", field.GetStringValue(model, null));
            }

            // Model round trip through XML: a value set as the int 42 reads back as the string
            // "42".
            var reloaded = new CoreModel();
            reloaded.LoadXml(model.ExtractXml(false, false, false));
            Assert.Equal("Kari Nordmann", name.GetStringValue(reloaded, null));
            Assert.Equal("42", age.GetStringValue(reloaded, null));
        }

        [Fact]
        public void FieldValidationRejectsBadValueAcceptsGoodAndRequiresInput()
        {
            TextBox name;
            NumberBox age;
            BuildForm(out name, out age);
            // Only name is made required, so the empty model fails on name alone; the message is
            // expected to contain the caption.
            name.Required = true;

            // Both validators use strict mode and pass null as the third request argument.
            Func<ICoreModel, ValidateResult> validateName = m => name.Validate(new ValidateRequest(ValidationMode.Strict, m, null));
            Func<ICoreModel, ValidateResult> validateAge = m => age.Validate(new ValidateRequest(ValidationMode.Strict, m, null));

            var empty = new ModelBuilder().Model;
            var missing = validateName(empty);
            Assert.False(missing.IsValid);
            Assert.Contains("Name", missing.ErrorMessage);

            Assert.True(validateName(new ModelBuilder().SetValue(name, "Kari").Model).IsValid);
            // A non-numeric string put into a NumberBox must fail strict validation, while 42
            // passes.
            Assert.False(validateAge(new ModelBuilder().SetValue(age, "not a number").Model).IsValid);
            Assert.True(validateAge(new ModelBuilder().SetValue(age, 42).Model).IsValid);
        }

        [Fact]
        public void CalculationEvaluatesIntoItsOutput()
        {
            priroRo form;
            NumberBox a, b, sum;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("p")
                        .Field("a", out a)
                        .Field("b", out b)
                        .Field("sum", out sum);
            // The operators on NumberBox build the expression with C# precedence, so b * 2 is
            // grouped first: with a = 3 and b = 4 this gives 3 + 8 = 11, not (3 + 4) * 2 = 14.
            Calculate.Into(sum).From(a + b * 2);

            var model = new ModelBuilder().SetValue(a, 3).SetValue(b, 4).Model;
            // The run is triggered by b, as if b had just changed, and writes the result into sum
            // within the same model.
            ExecutionRunnerRun(form, model, b);

            Assert.Equal("11", sum.GetStringValue(model, null));
        }

        /// <summary>
        /// Blocks on the asynchronous run so the tests stay synchronous; GetAwaiter().GetResult()
        /// rethrows a failure as itself rather than wrapped in an AggregateException.
        /// </summary>
        private static void ExecutionRunnerRun(priroRo form, ICoreModel model, eDocument.Controls.Field trigger)
        {
            eDocument.Core.PrefillExecution.ExecutionRunner.Run(form, model, trigger).GetAwaiter().GetResult();
        }

        [Fact]
        public void HtmlSummaryAndPdfOfFilledInstanceHoldTheValues()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").SetValue(age, 42).Model;

            // The generated HTML string only needs to hold the raw value text.
            var html = new HtmlGenerator().GenerateHtml(form, model, null, null, false, Encoding.UTF8);
            Assert.Contains("Kari Nordmann", html);

            // The fonts must be in place before the PDF generator runs.
            UseFontFolder();
            var pdf = new FriendlyPdfGenerator().GeneratePdf(new GeneratePdfRequest(form, model, null, null, null, "nb-NO"));
            // A PDF file begins with the bytes "%PDF", so the first four bytes are checked as
            // ASCII.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // Text in a PDF sits in compressed streams as glyph ids, so it is searched through
            // PdfText and not in the raw bytes.
            Assert.Contains("Kari Nordmann", PdfText(pdf));
        }

        [Fact]
        public void HtmlSummaryGoesOnToTheNextRootPageAfterNestedPathsEndingInAHiddenPage()
        {
            priroRo form;
            PathNavigatorControl outer, inner;
            PathNavigatorOption toP1, toP2;
            TextBox d, b;
            Section hidden;
            // a, then its path p1: c, then c's path p2: d; p1 ends in the hidden e; b follows a.
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("a").PathNavigator("outer", out outer).Path("p1", out toP1)
                        .Page("c").PathNavigator("inner", out inner).Path("p2", out toP2)
                            .Page("d").Field("d", out d).EndPathNavigator()
                        .Page("e", out hidden).EndPathNavigator()
                    .Page("b").Field("b", out b);
            // Page e closes path p1 and is hidden, so the summary has to step past it and continue
            // with b after the nested paths end.
            hidden.IsHidden = true;
            var model = new ModelBuilder().SetValue(d, "nested").SetValue(b, "last").Model;
            // Both options are selected in the model, outer first; page d is on the chosen route
            // only when both paths are taken.
            outer.SetSelected(toP1, model);
            inner.SetSelected(toP2, model);

            var html = new HtmlGenerator().GenerateHtml(form, model, null, null, false, Encoding.UTF8);
            Assert.Contains("nested", html);
            Assert.Contains("last", html);
        }

        [Fact]
        public void PdfShowsAnImageStoredAsPlainBase64()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            // The image is plain base64 with no prefix and is added to the page that holds name.
            var image = new eDocument.Controls.ImageControl { Caption = "Logo", Base64 = "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==" };
            name.Parent.AddField(image);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").Model;

            UseFontFolder();
            var pdf = new FriendlyPdfGenerator().GeneratePdf(new GeneratePdfRequest(form, model, null, null, null, "nb-NO"));
            // The check is that generation succeeds with the image present and the page text is
            // still there.
            Assert.Contains("Kari Nordmann", PdfText(pdf));
        }

        [Fact]
        public void PdfListsTheSubmitsOfAFlowHistoryWithAnEntryWithoutRuleType()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").Model;
            var request = new GeneratePdfRequest(form, model, null, null, null, "nb-NO");
            // The first history entry has no RuleType and the second is a Submit; generation must
            // cope with the first and still list the Submit's caption.
            request.FlowHistory = new[]
            {
                new eDocument.Core.Model.FlowHistory { FromEndpointCaption = "Mottak" },
                new eDocument.Core.Model.FlowHistory { RuleType = "Submit", FromEndpointCaption = "Saksbehandler" }
            };

            UseFontFolder();
            Assert.Contains("Saksbehandler", PdfText(new FriendlyPdfGenerator().GeneratePdf(request)));
        }

        [Fact]
        public void EmptyValueInAnXftFieldKeepsTheTypedValuesAttributes()
        {
            var xft = new System.Xml.XmlDocument();
            // The typed decimal value carries a fracDigits attribute that must outlive the change.
            xft.LoadXml("<template><field name='sum'><ui><numericEdit/></ui><value><decimal fracDigits='2'>12.50</decimal></value></field></template>");

            // Inserting an empty string clears the value's text but must keep the typed element
            // and its attributes.
            new eDocument.Core.ResponseGen.Xft.XftDocument(xft).GetXftFields("sum").Single().InsertValue("");

            var typed = (System.Xml.XmlElement)xft.SelectSingleNode("//field/value/decimal");
            Assert.Equal("", typed.InnerText);
            Assert.Equal("2", typed.GetAttribute("fracDigits"));
        }

        [Fact]
        public void CsvResponseHoldsEachValueOnce()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            var model = new ModelBuilder().SetValue(name, "Kari Nordmann").SetValue(age, 42).Model;

            var csv = new eDocument.Examples.Actions.CsvResponseItem();
            csv.Load(new eDocument.Core.Actions.ActionContext { CoreModel = model, Document = form });
            // Expected CSV: each value quoted and followed by a comma, the last one included, in
            // the order name then age.
            Assert.Equal("\"Kari Nordmann\",\"42\",", csv.GetData(null));
        }

        // The PDF generators read their fonts from SystemRoot's fonts folder (arial.ttf ...): one
        // made here from the installed DejaVu fonts.
        internal static void UseFontFolder()
        {
            // The folder under the temp path is reused on every call: CreateDirectory succeeds
            // when it already exists, and the copies below overwrite.
            var root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "edocument-fonts");
            var fonts = Directory.CreateDirectory(System.IO.Path.Combine(root, "fonts")).FullName;
            // All .ttf files under /usr/share/fonts, searched recursively; when there are none,
            // the First call in pick throws.
            var installed = Directory.GetFiles("/usr/share/fonts", "*.ttf", SearchOption.AllDirectories);
            // Uses the font with the exact file name when it is installed, otherwise the first
            // .ttf found.
            Func<string, string> pick = name => installed.FirstOrDefault(f => System.IO.Path.GetFileName(f) == name) ?? installed.First();
            // arialbd.ttf comes from DejaVuSans-Bold.ttf and times.ttf from DejaVuSerif.ttf;
            // arial, wingding and wingdng2 all come from DejaVuSans.ttf.
            foreach (var font in new[] { "arial.ttf", "arialbd.ttf", "times.ttf", "wingding.ttf", "wingdng2.ttf" })
                File.Copy(pick(font == "arialbd.ttf" ? "DejaVuSans-Bold.ttf" : font == "times.ttf" ? "DejaVuSerif.ttf" : "DejaVuSans.ttf"), System.IO.Path.Combine(fonts, font), true);
            // The variable is process-wide, so it stays set for every later test in the same run.
            Environment.SetEnvironmentVariable("SystemRoot", root);
        }

        // The text a PDF shows: its content streams' glyph strings (two-byte glyph ids, as
        // iText writes Unicode fonts) read through each font's ToUnicode map.
        internal static string PdfText(byte[] pdf)
        {
            // Latin-1 maps each byte to the char of the same value, so string indexes equal byte
            // offsets and can be used directly on the pdf array.
            var latin1 = Encoding.GetEncoding("ISO-8859-1");
            var raw = latin1.GetString(pdf);
            var streams = new System.Collections.Generic.List<string>();
            // Matches every "stream" keyword followed by a line break; this also matches the tail
            // of "endstream", which is filtered out next.
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(raw, "stream\r?\n"))
            {
                // Stream data starts after the line break and ends at the next "endstream".
                int start = m.Index + m.Length, end = raw.IndexOf("endstream", start, StringComparison.Ordinal);
                // Skips a match with no closing keyword, and a match whose "stream" is preceded by
                // "end", i.e. the closing keyword itself.
                if (end < 0 || (m.Index >= 3 && raw.Substring(m.Index - 3, 3) == "end")) continue;
                try
                {
                    // Skips the two-byte zlib header, because DeflateStream reads raw deflate
                    // data; the bytes up to "endstream" are all passed in.
                    using (var inflate = new System.IO.Compression.DeflateStream(new MemoryStream(pdf, start + 2, end - start - 2), System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new StreamReader(inflate, latin1))
                        streams.Add(reader.ReadToEnd());
                }
                catch (IOException)
                {
                    // When inflating throws an IOException, the stream's raw text is kept as it
                    // stands.
                    streams.Add(raw.Substring(start, end - start));
                }
            }
            // One hex code in angle brackets, captured without the brackets.
            var hex = "<([0-9A-Fa-f]+)>";
            // Streams holding "begincmap" are the fonts' ToUnicode maps. Each run of three hex
            // codes maps the first code to the char of the third, so "<0003> <0003> <0041>" maps
            // glyph 3 to 'A'; later matches overwrite earlier keys.
            var maps = streams.Where(t => t.Contains("begincmap")).Select(cmap =>
            {
                var map = new System.Collections.Generic.Dictionary<int, char>();
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(cmap, hex + "\\s*" + hex + "\\s*" + hex))
                    map[Convert.ToInt32(m.Groups[1].Value, 16)] = (char)Convert.ToInt32(m.Groups[3].Value, 16);
                return map;
            }).ToList();
            var text = new StringBuilder();
            // Every other stream is treated as content and searched for literal strings shown with
            // Tj.
            foreach (var content in streams.Where(t => !t.Contains("begincmap")))
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(content, "\\(((?:\\\\.|[^\\\\)])*)\\)\\s*Tj"))
                {
                    // Undoes PDF string escapes: an octal escape such as \101 becomes char 65
                    // ('A'), \n and \r become line breaks, and any other escaped char, such as \(,
                    // is kept as that char.
                    var literal = System.Text.RegularExpressions.Regex.Replace(m.Groups[1].Value, "\\\\([0-7]{1,3}|.)",
                        e => e.Groups[1].Value.Length > 0 && char.IsDigit(e.Groups[1].Value[0]) ? ((char)Convert.ToInt32(e.Groups[1].Value, 8)).ToString()
                            : e.Groups[1].Value == "n" ? "\n" : e.Groups[1].Value == "r" ? "\r" : e.Groups[1].Value);
                    // The literal is also added as it is, so single-byte text stays searchable
                    // without any map.
                    text.Append(literal).Append('\n');
                    // Which font is active is not tracked, so the literal is decoded with every
                    // map in turn. Each pair of chars is one glyph id with the high byte first
                    // (0x00, 0x03 gives 3); an id missing from a map becomes '?', and an odd last
                    // char is dropped.
                    foreach (var map in maps)
                    {
                        for (int i = 0; i + 1 < literal.Length; i += 2)
                        {
                            char c;
                            text.Append(map.TryGetValue(literal[i] * 256 + literal[i + 1], out c) ? c : '?');
                        }
                        text.Append('\n');
                    }
                }
            return text.ToString();
        }

        [Fact]
        public void PropertyLayerHoldsAValueForItsLayerOnly()
        {
            // Handing the layer manager to FormBuilder lets Properties store the values for the
            // named layer.
            var layers = new eDocument.Core.PropertyLayer.DefaultPropertyLayerManager();
            priroRo form;
            TextBox name;
            new FormBuilder(layers)
                .Form(out form)
                    .Page("p")
                        .Field("name", out name)
                        .Properties("approval", field => field.Enabled = false);

            // Outside any scope the field keeps its default; inside the "approval" scope the
            // layered value false applies.
            Assert.True(name.Enabled);
            using (layers.CreateScope("approval"))
                Assert.False(name.Enabled);
        }

        [Fact]
        public void DslParsesASmallForm()
        {
            // The DSL gives, in order, the keyword, name and caption of the form, then of the
            // page, then of the field.
            var form = new FormParser().Parse("form application \"Application\" page contact \"Contact\" TextBox email \"E-mail\"", CultureInfo.InvariantCulture);

            // Single also asserts that the form has exactly one section.
            var page = form.GetAllSections().Cast<Section>().Single();
            Assert.Equal("contact", page.Name);
            var field = Assert.IsType<TextBox>(page.GetFields().Single());
            Assert.Equal("email", field.Name);
            Assert.Equal("E-mail", field.Caption);
        }

        [Fact]
        public void ModelIsSealedAndATamperedLockedValueIsDetected()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            // Disabling name locks it; its serialized value is then expected to carry an "h" entry
            // beside "v".
            name.Enabled = false;
            var model = new ModelBuilder().SetValue(name, "locked").SetValue(age, 42).Model;
            model.eDocumentInstanceID = Guid.NewGuid();

            // The same 2048-bit key both writes and reads the model JSON.
            using (var key = new RSACryptoServiceProvider(2048))
            {
                var json = model.JsonSerialize(form, key);
                // A clone is read so that the edit below works on the untouched JSON.
                Assert.Equal("locked", name.GetStringValue(CoreModel.JsonDeserialize((JObject)json.DeepClone(), form, key), null));

                Assert.NotNull(json["fields"]["name"]["value"]["h"]);
                // Changing "v" while keeping the old "h" must make reading throw
                // CoreModelTamperedException.
                json["fields"]["name"]["value"]["v"] = "changed";
                Assert.Throws<CoreModelTamperedException>(() => CoreModel.JsonDeserialize(json, form, key));
            }
        }

        [Fact]
        public void FixedPaymentAmountWithDecimalsSurvivesTheFormsJson()
        {
            TextBox name;
            NumberBox age;
            var form = BuildForm(out name, out age);
            // A value with a fraction, so rounding to a whole number would fail the check.
            form.PaymentFixedAmount = 250.5;

            Assert.Equal(250.5, priroRo.JsonDeserialize(form.JsonSerialize(JsonSerializeContext.Designer)).PaymentFixedAmount);
        }

        [Fact]
        public void FormsJsonKeepsFormAndPageValueTransfers()
        {
            priroRo form;
            TextBox name, copy;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("p")
                        .Field("name", out name)
                        .Field("copy", out copy);
            ((Section)name.Parent).AddField(new ValueTransferer { SourceField = name, DestinationField = copy });
            // One transfer is on the page and one on the form; the reloaded form's ValueTransfers
            // is expected to count both.
            form.AddValueTransfers(new ValueTransferer { SourceField = copy, DestinationField = name });

            Assert.Equal(2, priroRo.JsonDeserialize(form.JsonSerialize(JsonSerializeContext.Designer)).ValueTransfers.Count());
        }

        [Fact]
        public void AbsoluteCalculationStaysAbsoluteAfterTheFormsJson()
        {
            priroRo form;
            NumberBox a, b, difference;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("p")
                        .Field("a", out a)
                        .Field("b", out b)
                        .Field("difference", out difference);
            Calculate.Into(difference).From(a - b);
            // The calculation is marked absolute: with a = 3 and b = 4, 3 - 4 = -1 becomes "1".
            difference.GetCalculationsThisFieldIsOutputFieldIn().Single().Absolute = true;

            var reloaded = priroRo.JsonDeserialize(form.JsonSerialize(JsonSerializeContext.Designer));
            var model = new ModelBuilder().SetValue(a, 3).SetValue(b, 4).Model;
            // Fields are looked up by name on the reloaded form, because the original field
            // objects belong to the first form.
            ExecutionRunnerRun(reloaded, model, reloaded.GetFieldWithName("b"));

            Assert.Equal("1", reloaded.GetFieldWithName("difference").GetStringValue(model, null));
        }

        [Fact]
        public void JsonOfAFormWithNothingChosenHoldsEmptyChoices()
        {
            priroRo form;
            DropDownList municipality;
            CheckBoxList interests;
            new FormBuilder(FormBuilder.ModelIdentifier.FieldName)
                .Form(out form)
                    .Page("p")
                        .Field("municipality", out municipality)
                        .Field("interests", out interests);

            // Nothing is chosen: the drop-down list must come out as JSON null and the check-box
            // list as an empty array.
            var json = JObject.Parse(eDocument.Core.ResponseGen.Json.JsonExtension.ToJson(form, new ModelBuilder().Model));

            Assert.Equal(JTokenType.Null, json["municipality"].Type);
            Assert.Empty((JArray)json["interests"]);
        }

        private class TwoFolders : eDocument.Core.Actions.IFileSystemDirectory
        {
            public string GetActualPath(Guid fileSystemDirectoryID) => null;
            public System.Collections.Generic.IEnumerable<Tuple<Guid, string>> GetItemsByConsumerId(Guid consumerId) =>
                new[] { Tuple.Create(Guid.Empty, "Inn"), Tuple.Create(new Guid("00000000-0000-0000-0000-000000000001"), "Ut") };
        }

        [Fact]
        public void FolderListAskedTwiceHoldsEachFolderOnce()
        {
            var folders = new eDocument.Core.Actions.FileSystemDirectoryRepository(new TwoFolders());
            // The first result is dropped; the second call must still list each folder once, with
            // nothing carried over from the first.
            folders.GetItems(Guid.Empty, null);

            Assert.Equal(new[] { "Inn", "Ut" }, folders.GetItems(Guid.Empty, null).Select(i => i.Caption));
        }

        [Fact]
        public void ClonedHorizontalGroupKeepsItsCaptionAndChildren()
        {
            var group = new HorizontalGroup { Caption = "Adresse" };
            group.AddField(new TextBox { Name = "gate" });

            // The clone must carry the group's caption and its child field.
            var clone = (HorizontalGroup)group.Clone();

            Assert.Equal("Adresse", clone.Caption);
            Assert.Equal("gate", ((TextBox)clone.Fields.Single()).Name);
        }

        [Fact]
        public void GridRowKeepsItsIdThroughBinarySerialization()
        {
            // Id is set and RowInstanceID is read back; the two are expected to match after the
            // formatter round trip.
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            var stream = new MemoryStream();
            formatter.Serialize(stream, new RowInstance { Id = "r1" });
            stream.Position = 0;

            Assert.Equal("r1", ((RowInstance)formatter.Deserialize(stream)).RowInstanceID);
        }

        [Fact]
        public void MetaAfterAValueSetInAGivenRowGoesToThatRow()
        {
            DataGrid grid;
            TextBox cell;
            // Builds a grid with one text column using FormBuilder's parameterless constructor.
            new FormBuilder().Form().Page().DataGrid(out grid).Column(out cell);
            IFieldIdentificator[] rows;
            // Two rows are added; the value goes into rows[1], and the Meta call after it must
            // attach to that same row.
            var builder = new ModelBuilder().AddRows(grid, 2, out rows).SetValue(cell, "x", rows[1]).Meta("_open", "1");

            Assert.Equal("1", cell.GetMeta("_open", builder.Model, rows[1]));
        }

        [Fact]
        public void CounterAfterAnIfNumbersTheXPathFromItsStart()
        {
            DropDownList list;
            FieldOption ja;
            // A drop-down list with a single option "ja".
            new FormBuilder().Form().Page().Choice<DropDownList>(out list).Option("ja", "Ja", out ja);
            var xml = new System.Xml.XmlDocument();
            xml.LoadXml("<a><b>ja</b></a>");

            // The model selects ja, so the If condition holds; the path template's {0} is filled
            // by the counter starting at 1, and the matched node is compared with the list's
            // value.
            eDocument.Core.Fluent.Assert.Using(xml, new ModelBuilder().SelectOption(ja).Model)
                .That("/a/b[{0}]").If(ja).Counter(1).IsEqualTo(new[] { list });
        }
    }
}
