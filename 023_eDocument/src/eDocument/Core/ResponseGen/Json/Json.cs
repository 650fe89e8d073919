using System.Collections.Generic;
using System.IO;
using eDocument.Controls;
using eDocument.Core.Model;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace eDocument.Core.ResponseGen.Json
{
    /// <summary>
    /// Settings handed to every field's AppendJsonData while a JSON response is written.
    /// </summary>
    public class Options
    {
    }

    /// <summary>
    /// Writes the data of a filled form as JSON: one property per input field, named after the
    /// field, holding the value its AppendJsonData writes (grids and panels write an array of row
    /// objects).
    /// </summary>
    public static class JsonExtension
    {
        /// <summary>
        /// The data of all input fields of the form's pages as an indented JSON object.
        /// </summary>
        public static string ToJson(priroRo form, ICoreModel model)
        {
            return ToJson(form, model, new Options());
        }

        public static string ToJson(priroRo form, ICoreModel model, Options options)
        {
            var text = new StringWriter();
            using (var writer = new JsonTextWriter(text) { Formatting = Formatting.Indented })
            {
                writer.WriteStartObject();
                var written = new HashSet<string>();
                foreach (Section section in form.GetAllSections())
                {
                    foreach (var field in section.GetFields())
                    {
                        var input = field as InputField;
                        if (input == null || string.IsNullOrEmpty(input.Name) || !written.Add(input.Name))
                            continue;
                        WriteField(input, model, null, writer, options);
                    }
                }
                writer.WriteEndObject();
            }
            return text.ToString();
        }

        /// <summary>
        /// Writes a field's data as a property named after the field. A field that writes no value
        /// (an empty grid or panel) gets no property.
        /// </summary>
        public static void WriteField(InputField field, ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options)
        {
            using (var value = new JTokenWriter())
            {
                field.AppendJsonData(model, container, value, options);
                if (value.Token == null)
                    return;
                writer.WritePropertyName(field.Name);
                value.Token.WriteTo(writer);
            }
        }
    }
}
