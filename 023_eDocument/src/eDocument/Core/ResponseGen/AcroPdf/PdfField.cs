/*
 * Describes one form field from iTextSharp's AcroFields: its full dotted name, the split parts, a
 * type name and code, and, for checkboxes and radio buttons an on-state value, for combo and list
 * fields their appearance states. Create fills all of this from the form; Id and Depth stay empty
 * until Pdf assigns them. GetName yields the trailing part of the name used to build Ids, and
 * ToJson describes the field.
 */
using Newtonsoft.Json.Linq;
using iTextSharp.text.pdf;
using System.Collections.Generic;
using System.Linq;

namespace eDocument.Core.ResponseGen.AcroPdf
{
  public class PdfField
  {
    private readonly KeyValuePair<string, AcroFields.Item> _acroField; // PDF acroform's field object - contains the other useful props of this field

    private PdfField(KeyValuePair<string, AcroFields.Item> acroField)
    {
      _acroField = acroField;
    }

    public string FullName { get; private set; }

    public string Id { get; set; }

    public string Type { get; private set; }

    public string[] States { get; private set; }

    public int TypeCode { get; private set; }

    public string GetName(int depth)
    {
      return GetName(FullName, depth);
    }

    /// <summary>
    /// Keeps the last depth dotted parts and strips "[0]" from the last of them: "a[0].b[0].c[0]"
    /// at depth 2 gives "b[0].c". When depth reaches the part count the full name is returned
    /// unchanged, "[0]" included. Depth must be at least 1; at 0 the list is empty and Last throws.
    /// </summary>
    internal static string GetName(string fullname, int depth)
    {
      var parts = fullname.Split('.');
      if (depth >= parts.Length)
        return fullname;

      var firstPart = parts.Length - depth;
      var subParts = new List<string>();
      for (var i = firstPart; i < parts.Length; i++)
      {
        subParts.Add(parts[i]);
      }

      var last = subParts.Last();
      if (last.EndsWith("[0]"))
        subParts[subParts.Count - 1] = last.Replace("[0]", string.Empty);

      return string.Join(".", subParts);
    }

    /// <summary>
    /// Maps the iTextSharp type code to a display name; any other code gives "?".
    /// </summary>
    private static string GetFieldType(AcroFields pdfFormFields, string acroFieldKey)
    {
      var fieldTypeId = pdfFormFields.GetFieldType(acroFieldKey);

      switch (fieldTypeId)
      {
        case AcroFields.FIELD_TYPE_CHECKBOX:
          return "Checkbox";
        case AcroFields.FIELD_TYPE_COMBO:
          return "Combobox";
        case AcroFields.FIELD_TYPE_LIST:
          return "List";
        case AcroFields.FIELD_TYPE_NONE:
          return "None";
        case AcroFields.FIELD_TYPE_PUSHBUTTON:
          return "Pushbutton";
        case AcroFields.FIELD_TYPE_RADIOBUTTON:
          return "Radiobutton";
        case AcroFields.FIELD_TYPE_SIGNATURE:
          return "Signature";
        case AcroFields.FIELD_TYPE_TEXT:
          return "Text";
      }

      return "?";
    }

    internal static PdfField Create(KeyValuePair<string, AcroFields.Item> acroField, AcroFields pdfFormFields)
    {
      var field = new PdfField(acroField);
      field.FullName = acroField.Key;
      field.Type = GetFieldType(pdfFormFields, acroField.Key);
      field.TypeCode = pdfFormFields.GetFieldType(acroField.Key);
      field.Parts = acroField.Key.Split('.');

      // Only checkboxes and radio buttons count as boolean; combo boxes and lists get their
      // states; text and other types get neither.
      if (field.TypeCode == AcroFields.FIELD_TYPE_CHECKBOX || field.TypeCode == AcroFields.FIELD_TYPE_RADIOBUTTON)
      {
        field.IsBoolean = true;
        // The first appearance state other than "Off" is taken as the "on" value; it is null when
        // the field has none.
        field.OnStateValue = pdfFormFields.GetAppearanceStates(acroField.Key)?.FirstOrDefault(s => s != "Off");
      }
      else if (field.TypeCode == AcroFields.FIELD_TYPE_COMBO || field.TypeCode == AcroFields.FIELD_TYPE_LIST)
      {
        field.IsList = true;
        field.States = pdfFormFields.GetAppearanceStates(acroField.Key);
      }

      return field;
    }

    public string[] Parts { get; set; }

    public bool IsList { get; private set; }

    public string OnStateValue { get; private set; }

    public bool IsBoolean { get; private set; }

    internal KeyValuePair<string, AcroFields.Item> AcroField
    {
      get { return _acroField; }
    }

    /// <summary>
    /// Null until Pdf finds the depth at which this field's name is unique.
    /// </summary>
    public int? Depth { get; set; }

    public JObject ToJson()
    {
      var result = new JObject();
      result.Add("Id", Id);
      result.Add("FullName", FullName);
      result.Add("Type", new JObject(
        new JProperty("Name", Type),
        new JProperty("Code", TypeCode)
        ));
      // Options are written only for list-type fields that report at least one state.
      if (IsList && States != null && States.Length > 0)
      {
        var options = new JArray();
        foreach (var state in States)
        {
          options.Add(state);
        }
        result.Add("Options", options);
      }
      return result;
    }
  }
}
