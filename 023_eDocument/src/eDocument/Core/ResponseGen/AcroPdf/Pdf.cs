/*
 * Wraps one fillable PDF for filling by short field ids. The constructor opens the input with a
 * reader and a stamper, skips push buttons, and gives each remaining field an Id: the shortest
 * trailing run of its dotted name that no other field shares, ignoring case. Fill takes a JSON
 * object whose property names are those Ids and collects per-field errors rather than stopping.
 * FillWithFieldNames writes each Id into its own field, and ToJson and GetFields describe the
 * fields. Close must run before the output stream holds the finished PDF; Dispose then releases
 * the stamper, the reader and any stream this class created.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace eDocument.Core.ResponseGen.AcroPdf
{
  public class Pdf : IDisposable
  {
    /// <summary>
    /// One problem found while filling, returned by Fill.
    /// </summary>
    public class FillError
    {
      public string Name;
      public string Message;

      /// <summary>
      /// Only errors built from a caught exception set this, so other errors serialize without the
      /// key.
      /// </summary>
      [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
      public string StackTrace { get; set; }
    }

    readonly PdfReader _pdfReader;
    readonly PdfStamper _pdfStamper;
    readonly AcroFields _pdfFormFields;
    readonly Dictionary<string, PdfField> _fieldDictionary;
    private readonly Stream _pdfOutputStream;
    /// <summary>
    /// True only when no output stream was passed and a private MemoryStream was made; a caller's
    /// stream is never disposed here.
    /// </summary>
    private readonly bool _disposeOutputStream;

    public Pdf(Stream pdfInputStream, bool flatten, Stream pdfOutputStream = null)
    {
      if (pdfInputStream == null) throw new ArgumentNullException("pdfInputStream");

      _pdfOutputStream = pdfOutputStream;
      if (_pdfOutputStream == null)
      {
        _pdfOutputStream = new MemoryStream();
        _disposeOutputStream = true;
      }

      _pdfReader = new PdfReader(pdfInputStream);
      _pdfStamper = new PdfStamper(_pdfReader, pdfOutputStream ?? _pdfOutputStream) {FormFlattening = flatten};
      _pdfFormFields = _pdfStamper.AcroFields;

      var fieldNameComparer = StringComparer.OrdinalIgnoreCase;
      // Case-insensitive, so Fill matches JSON names to Ids regardless of case.
      _fieldDictionary = new Dictionary<string, PdfField>(fieldNameComparer);

      var fields = new List<PdfField>();
      foreach (var acroFields_Field in _pdfFormFields.Fields)
      {
        var acroField = PdfField.Create(acroFields_Field, _pdfFormFields);

        if (acroField.TypeCode == AcroFields.FIELD_TYPE_PUSHBUTTON)
        {
          // Probably copy-paste button or something. Not intresting.
          continue;
        }

        fields.Add(acroField);
      }

      // Find unique IDs for all fields
      foreach (var field in fields.Where(f => !f.Depth.HasValue))
      {
        // Tries ever longer suffixes: for "form[0].p1[0].name[0]" and "form[0].p2[0].name[0]"
        // depth 1 gives "name" for both, depth 2 gives "p1[0].name" and "p2[0].name", which are
        // unique and become the Ids.
        for (var depth = 1; depth < field.Parts.Length + 1; depth++)
        {
          // Compares against every collected field at the same depth, including those that already
          // have an Id.
          if (fields.All(f => ReferenceEquals(f, field) || !fieldNameComparer.Equals(f.GetName(depth), field.GetName(depth))))
          {
            field.Depth = depth;
            field.Id = field.GetName(depth);
            break;
          }
        }

        // Only possible when two fields have the same full name, ignoring case, even at full depth.
        if (!field.Depth.HasValue)
          throw new Exception("Unable to find unique name for field '" + field.FullName + "'");
      }

      // Dictionary.Add throws on a repeated key.
      foreach (var field in fields)
      {
        // Ids are unique ignoring case, the same comparison the dictionary uses.
        _fieldDictionary.Add(field.Id, field);
      }
    }

    public void Dispose()
    {
      _pdfStamper?.Dispose();
      _pdfReader?.Dispose();
      if (_disposeOutputStream) _pdfOutputStream?.Dispose();
    }

    /// <summary>
    /// Returns an empty list when every property was applied; each failing property adds one error
    /// and filling carries on with the next.
    /// </summary>
    public IEnumerable<FillError> Fill(JObject json)
    {
      if (json == null) throw new ArgumentNullException("json");

      var errors = new List<FillError>();
      var usedNames = new Dictionary<string, string>();

      foreach (var property in json.Properties())
      {
        // Only exact repeats of a name are caught here; the field lookup below ignores case.
        if (usedNames.ContainsKey(property.Name))
        {
          // Error, duplicate property name in JSON-string which will cause unexpected fill results 
          // (a field can only have 1 value, hence the next value would override the next one etc...)
          errors.Add(new FillError()
          {
            Name = property.Name,
            Message = "Field already set, check your JSON for duplicate property-names."
          });

          continue;
        }

        usedNames.Add(property.Name, property.Name);

        try
        {
          if (!_fieldDictionary.ContainsKey(property.Name))
          {
            errors.Add(new FillError {Name = property.Name, Message = "Field does not exist in the PDF."});
            continue; // w8 wit it... still want to fill out the pdf as much as we can ...
          }

          var field = _fieldDictionary[property.Name];

          // Checkboxes and radio buttons need a JSON true or false, so the string "true" is
          // rejected. True sets the field's on-state; false leaves the field untouched.
          if (field.IsBoolean)
          {
            if (property.Value.Type != JTokenType.Boolean)
            {
              errors.Add(new FillError
              {
                Name = property.Name,
                Message = string.Format("The supplied value '{0}' was of type {1}, but is required to be of type Boolean.", property.Value, property.Value.Type)
              });
              continue;
            }

            if (property.Value.Value<bool>())
            {
              SetField(field, field.OnStateValue);
            }
          }
          else
          {
            // A combo or list field with known states only accepts one of them; with no states any
            // text goes through.
            if (field.IsList)
            {
              var states = field.States;
              if (states != null && states.Length > 0 && !states.Contains(property.Value.ToString())) {
                errors.Add(new FillError
                {
                  Name = property.Name,
                  Message = string.Format("The supplied value '{0}' does not match the valid states: {1}", property.Value, string.Join(", ", field.States))
                });
                continue;
              }
            }
            SetField(field, property.Value.ToString());
          }
        }
        catch (Exception ex)
        {
          // Catches the rethrown exception from SetField as well as any other failure, and keeps
          // the stack trace.
          errors.Add(new FillError
          {
            Name = property.Name,
            Message = ex.Message,
            StackTrace = ex.StackTrace
          });
        }
      }

      return errors;
    }

    /// <summary>
    /// Sets field's value, or another explanatory exception error message.
    /// </summary>
    /// <param name="pdfField">PDF field object</param>
    /// <param name="value">Value</param>
    private void SetField(PdfField pdfField, string value)
    {
      try
      {
        // Writes by the full PDF name, not by the shortened Id.
        _pdfFormFields.SetField(pdfField.FullName, value);

      }
      catch (Exception ex)
      {
        throw new Exception("Failed to set field with name '" + pdfField.FullName + "' to value '" + value + "': " + ex.Message, ex);
      }
    }

    /// <summary>
    /// Finishes the stamper, which writes the output and applies flattening if requested.
    /// </summary>
    public void Close()
    {
      _pdfStamper.Close();
    }

    /// <summary>
    /// Text fields show their own Id and boolean fields are switched on, which shows where each Id
    /// sits on the page.
    /// </summary>
    public void FillWithFieldNames()
    {
      foreach (var field in _fieldDictionary.Values)
      {
        if (field.IsBoolean)
        {
          SetField(field, field.OnStateValue);
        }
        else
        {
          SetField(field, field.Id);
        }
      }

    }

    /// <summary>
    /// Returns a new list, so changes to it do not touch the field dictionary.
    /// </summary>
    public IEnumerable<PdfField> GetFields()
    {
      return _fieldDictionary.Values.ToList();
    }

    public JArray ToJson()
    {
      // Outputs fields sorted by Id.
      var keys = _fieldDictionary.Keys.OrderBy(k => k);
      var fields = new JArray();
      foreach (var key in keys)
      {
        var field = _fieldDictionary[key];
        fields.Add(field.ToJson());
      }
      return fields;
    }

  }
}
