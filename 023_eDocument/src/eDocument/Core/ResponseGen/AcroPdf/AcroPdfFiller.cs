using iTextSharp.text.pdf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using eDocument.Core.Model;
using eDocument.Controls;
using eDocument.DOM;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.ResponseGen.AcroPdf
{
  /// <summary>
  /// Fill out the Acrobat-defined form fields from the given priroRo.
  /// </summary>
  public static class AcroPdfFiller
  {
    #region PDF filler

    /// <summary>
    /// Fills a template's AcroForm fields from the form's input fields and model, then flattens the
    /// result into the output stream.
    /// </summary>
    public static void FillPdf(priroRo form, ICoreModel model, Stream pdfInputStream, Stream pdfOutputStream)
    {
      if (form == null)   throw new ArgumentNullException("form");
      if (model == null)  throw new ArgumentNullException("model");
      if (pdfInputStream == null) throw new ArgumentNullException("pdfInputStream");
      if (pdfOutputStream == null) throw new ArgumentNullException("pdfOutputStream");

      using (PdfReader reader = new PdfReader(pdfInputStream))
      {
        using (PdfStamper pdfStamper = new PdfStamper(reader, pdfOutputStream))
        {
          AcroFields pdfFormFields = pdfStamper.AcroFields;
          var fieldDictionary = GetAcroFields(pdfFormFields);

          var inputFields = form.GetFields<InputField>();

          foreach (InputField inputField in inputFields)
          {
            // Choice fields map each option to its own PDF field by the option's PdfKey, not the
            // field's key.
            var choiceControl = inputField as IChoiceControl;
            if (choiceControl != null)
            {
              foreach (var option in choiceControl.Options)
              {
                if (option.ParentField == null)
                  option.ParentField = choiceControl as Field; // May be null, but at least we tried!
                // Options whose key is not in the PDF, or which belong to a push button, are
                // skipped without error.
                if (!fieldDictionary.ContainsKey(option.PdfKey))
                {
                  // Should have been verified by now (at design time), but not worth an exception 
                  continue;
                }
                var pdfField = fieldDictionary[option.PdfKey];

                // Checkbox or radio fields are only set when selected; unselected ones keep their
                // template state.
                if (pdfField.IsBoolean)
                {
                  if (option.IsSelected(model))
                  {
                    pdfFormFields.SetField(option.PdfKey, pdfField.OnStateValue);
                  }
                }
                else
                {
                  // List (checkbox, radiobuttons)
                  var valueToSet = option.IsSelected(model) ? "X" : string.Empty; // No idea where this "X" comes from: "Off" is MS Word style...
                  // Non-boolean option fields get "X" when selected and an empty string otherwise,
                  // so unselected options are cleared.
                  pdfFormFields.SetField(option.PdfKey, valueToSet);
                }
              }
            }
            else
            {
              string acroFieldKey = null;
              
              // Spaces in the PDF key become underscores before lookup; the field name is only
              // tried when that key is blank or not found.
              string lookupField = !string.IsNullOrWhiteSpace(inputField.PdfKey) ? inputField.PdfKey.Replace(" ", "_") : string.Empty;

              // First try to find one by the field's PDF key, then by the field name
              if (!string.IsNullOrWhiteSpace(lookupField) && pdfFormFields.Fields.ContainsKey(lookupField))
                acroFieldKey = lookupField;
              else if (pdfFormFields.Fields.ContainsKey(inputField.Name))
                acroFieldKey = inputField.Name;

              // All field types have a string value ...
              if (acroFieldKey != null)
              {
                var fieldValue = inputField.GetStringValue(model);
                pdfFormFields.SetField(acroFieldKey, fieldValue);
              }
            }
          }

          // Flattening turns the filled fields into static page content, so the output is no
          // longer editable.
          pdfStamper.FormFlattening = true;
          pdfStamper.Close();
        }
      }
    }


    /// <summary>
    /// Maps full field names to fields, leaving out push buttons; Add throws if two fields share a
    /// full name.
    /// </summary>
    private static Dictionary<string, PdfField> GetAcroFields(AcroFields pdfFormFields)
    {
      var acroFields = new Dictionary<string, PdfField>();
      foreach (var acroFields_Field in pdfFormFields.Fields)
      {
        var acroField = PdfField.Create(acroFields_Field, pdfFormFields);

        if (acroField.TypeCode == AcroFields.FIELD_TYPE_PUSHBUTTON) 
        {
          // Probably copy-paste button or something. Not interesting.
          continue;
        }

        acroFields.Add(acroField.FullName, acroField);
      }

      return acroFields;
    }

    #endregion
  }
}
