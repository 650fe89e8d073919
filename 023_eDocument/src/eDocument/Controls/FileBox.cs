using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.Resources;
using eDocument.Core.ResponseGen.Json;
using System.Xml.Schema;
using eDocument.DOM;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brevity;
using Brevity.StringTemplate;

namespace eDocument.Controls
{
  /// <summary>
  /// File-upload field. Its value is the uploaded file name as a string, the content is kept as a
  /// model attachment under the same field identificator, and a sibling model field
  /// "&lt;id&gt;_nofile" marks a missing file.
  /// </summary>
  [Serializable]
  public partial class FileBox : InputField, IInputOfType<string>, IWidth
  {
    #region Customer settings tags

    /// <summary>
    /// Keys read from Consumer.JsonProperties in JsonSerialize, shaped as
    /// {"standardValues":{"fileSize":..,"filetypes":..,"maxCharacters":..}}.
    /// </summary>
    public const string CUSTOMERSETTINGS_STANDARDVALUES = "standardValues";
    public const string CUSTOMERSETTINGS_STANDARDVALUES_FILESIZE = "fileSize";
    public const string CUSTOMERSETTINGS_STANDARDVALUES_FILETYPES = "filetypes";
    public const string CUSTOMERSETTINGS_STANDARDVALUES_MAXCHARACTERS = "maxCharacters";

    #endregion

    public const int MAXCHARACTERS = 150;

    /// <summary>
    /// The maximum file size allowed for FileBox. MB.
    /// </summary>
    public const int FILESIZE = 200;

    #region Serialization

    private const string JsonProperty_Width = "width";
    private const string JsonProperty_AcceptedExtensions = "acceptedExtensions";
    private const string JsonProperty_AcceptedMimeTypes = "acceptedMimeTypes";
    private const string JsonProperty_MaxFileSizeMb = "maxFileSizeMb";
    private const string JsonProperty_MaxCharsFilename = "maxCharsFilename";
    private const string JsonProperty_MessageMaxFileSizeReached = "messageMaxFileSizeReached";
    private const string JsonProperty_MessageIllegalExtension = "messageIllegalExtension";
    private const string JsonProperty_MessageTooManyChars = "messageTooManyChars";
    private const string JsonProperty_MessageFileNotFound = "messageFileNotFound";
    private const string JsonProperty_MessageNoExtension = "messageNoExtension";

    public enum AcceptedMimeType
    {
      Image = 1,
      Video = 2,
      Audio = 3
    }

    [JsonSerializable(JsonProperty_AcceptedMimeTypes, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public AcceptedMimeType? AcceptedMimeTypes { get; set; }

    /// <summary>
    /// Nullable, if null use resource
    /// </summary>
    [Localizable("Caption.RemoveAttachment")]
    [JsonSerializable("removeAttachmentButtonCaption", JsonSerializeContext.Mode.Designer)]
    public string RemoveAttatchmentButtonCaption
    {
      get { return GetPropertyValue("RemoveAttatchmentButtonCaption")?.ToString(); }
      set { SetPropertyValue("RemoveAttatchmentButtonCaption", value); }
    }

    /// <summary>
    /// Nullable, if null use resource or customer setting standardValues.fileSize
    /// </summary>
    [JsonSerializable(JsonProperty_MaxFileSizeMb, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public int? MaxFileSizeMb { get; set; }

    /// <summary>
    /// Nullable, if null use resource
    /// </summary>
    [Localizable("Validation.MaxFileSizeReached")]
    [JsonSerializable(JsonProperty_MessageMaxFileSizeReached, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string MessageMaxFileSizeReached { get; set; }

    /// <summary>
    /// A semicolonseparated list of extensions allowed. E.g .pdf;.docx;.png  <br/>
    /// Nullable.
    /// </summary>
    [JsonSerializable(JsonProperty_AcceptedExtensions, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string AcceptedExtension
    {
      get { return GetPropertyValue("AcceptedExtension")?.ToString(); }
      set { SetPropertyValue("AcceptedExtension", value); }
    }

    /// <summary>
    /// Nullable, if null use resource, message can contain format keys {0} {caption} {1} {2} {3} {acceptedExtensions}. Caption passed through [Localizable]
    /// </summary>
    [Localizable("Validation.IllegalExtension", "FileBox_IllegalExtension")]
    [JsonSerializable(JsonProperty_MessageIllegalExtension, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string MessageIllegalExtension
    {
      // Stored under "IllegalExtensionMessage", not the property name. Renaming this key orphans
      // values already stored.
      get { return GetPropertyValue("IllegalExtensionMessage")?.ToString(); }
      set { SetPropertyValue("IllegalExtensionMessage", value); }
    }

    /// <summary>
    /// Nullable, if null use resource, message can contain format keys {0} {caption} {1} {2} {3} {filename}. Caption passed through [Localizable]
    /// </summary>
    [Localizable("Validation.TooManyChars", "FileBox_TooManyCharsInFilename")]
    [JsonSerializable(JsonProperty_MessageTooManyChars, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string MessageTooManyChars { get; set; }

    /// <summary>
    /// Nullable, if null or 0 then do not validate, otherwise flag validation error when filename length greater than this value.
    /// </summary>
    [JsonSerializable(JsonProperty_MaxCharsFilename, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public uint? MaxCharsFilename { get; set; }

    /// <summary>
    /// Nullable, if null use resource, message can contain format keys {0} {caption}. Caption passed through [Localizable]
    /// </summary>
    [Localizable("Validation.NoExtension", "FileBox_NoExtension")]
    [JsonSerializable(JsonProperty_MessageNoExtension, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string MessageNoExtension
    {
      // Stored under "NoExtensionMessage". Keep this key stable for existing data.
      get { return GetPropertyValue("NoExtensionMessage")?.ToString(); }
      set { SetPropertyValue("NoExtensionMessage", value); }
    }

    /// <summary>
    /// Nullable, if null use resource, message can contain format keys {0} {caption}. Caption passed through [Localizable]
    /// </summary>
    [Localizable("Validation.FileNotFound", "FileBox_FileNotFound")]
    [JsonSerializable(JsonProperty_MessageFileNotFound, JsonSerializeContext.Mode.Designer | JsonSerializeContext.Mode.Viewer)]
    public string MessageFileNotFound
    {
      // Stored under "FileNotFoundErrorMessage". Keep this key stable for existing data.
      get { return GetPropertyValue("FileNotFoundErrorMessage")?.ToString(); }
      set { SetPropertyValue("FileNotFoundErrorMessage", value); }
    }

    public override string XsdDataType { get { return "string"; } }

    /// <summary>
    /// Nullable - if null then '100%'
    /// </summary>
    [JsonSerializable(JsonProperty_Width, JsonSerializeContext.Mode.Designer)]
    public int? Width { get; set; }

    #endregion

    public FileBox()
      : base()
    {
    }

    public FileBox(ISection parent)
      : base(String.Empty, parent)
    {
    }

    public FileBox(string name, ISection parent)
      : base(name, parent)
    {
    }

    /// <summary>
    /// Implementer av Generic.InputField<string>
    /// </summary>
    public string GetValue(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      return GetStringValue(model, containerIdentificator);
    }


    /// <summary>
    /// Returns true if "empty" according to this field class.
    /// </summary>
    public override bool IsEmpty(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var val = GetStringValue(model, containerIdentificator);
      return String.IsNullOrEmpty(val);
    }

    /// <summary>
    /// Lager en kopi av feltet med samme type og med samme egenskaper.
    /// </summary>
    /// <returns>Returnerer kopi av feltet med samme type og med samme egenskaper</returns>
    public override Field Clone()
    {
      var field = new FileBox();
      CopyTo(field);
      return field;
    }

    public override void CopyTo(Field to)
    {
      base.CopyTo(to);
      var field = (FileBox)to;
      field.RemoveAttatchmentButtonCaption = RemoveAttatchmentButtonCaption;
      field.AcceptedExtension = AcceptedExtension;
      field.MessageIllegalExtension = MessageIllegalExtension;
      field.MessageFileNotFound = MessageFileNotFound;
      field.MessageNoExtension = MessageNoExtension;
      field.MessageTooManyChars = MessageTooManyChars;
      field.MessageMaxFileSizeReached = MessageMaxFileSizeReached;
      field.MaxFileSizeMb = MaxFileSizeMb;
      field.MaxCharsFilename = MaxCharsFilename;
      field.AcceptedMimeTypes = AcceptedMimeTypes;
      field.Width = Width;
      field.Enabled = Enabled;
    }

    public override XmlSchemaElement GetXSDefinition()
    {
      // Children are declared as a sequence, so GetXMLData must append FileName, FileExtension,
      // FileId and FileData in this order.
      var element = new XmlSchemaElement { Name = Name }; //<xsd:element name="X"> 
      var complexType = new XmlSchemaComplexType();
      element.SchemaType = complexType; // <xsd:complexType>
      var xEidType = new XmlSchemaAttribute(); //<xsd:attribute name="
      complexType.Attributes.Add(xEidType);
      xEidType.Name = "fieldtype";
      xEidType.SchemaTypeName = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");  // type="xsd:string"   
      xEidType.Use = XmlSchemaUse.Required; //  use="required"

      var elementSequence = new XmlSchemaSequence(); //<xsd:sequence>   
      complexType.Particle = elementSequence;

      var xFileName = new XmlSchemaElement(); //<xsd:element name="FileName" type="xsd:string">  
      var xFileExtension = new XmlSchemaElement(); //<xsd:element name="FileExtension" type="xsd:string"> 
      var xFileId = new XmlSchemaElement(); //<xsd:element name="FileId" type="xsd:string">   
      var xFileData = new XmlSchemaElement(); //<xsd:element name="FileData" type="xsd:base64Binary">


      var stringType = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
      var stringType2 = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
      var stringType3 = new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema");
      var base64 = new XmlQualifiedName("base64Binary", "http://www.w3.org/2001/XMLSchema");



      xFileName.Name = "FileName"; //<xsd:element name="FileName" type="xsd:string">  
      xFileName.SchemaTypeName = stringType;

      xFileExtension.Name = "FileExtension"; //<xsd:element name="FileExtension" type="xsd:string"> 
      xFileExtension.SchemaTypeName = stringType2;

      xFileId.Name = "FileId"; //<xsd:element name="FileId" type="xsd:string">    
      xFileId.SchemaTypeName = stringType3;

      xFileData.Name = "FileData"; //<xsd:element name="FileData" type="xsd:base64Binary">
      xFileData.SchemaTypeName = base64;

      elementSequence.Items.Add(xFileName);
      elementSequence.Items.Add(xFileExtension);
      elementSequence.Items.Add(xFileId);
      elementSequence.Items.Add(xFileData);

      return element;
    }

    public override XmlElement GetXMLData(GetXMLDataRequest request)
    {
      // An empty field produces no element at all, so callers must handle null.
      if (IsEmpty(request.Model, request.ContainerIdentificator)) return null;

      // With IncludeParentName the element is named "Parent.Name", e.g. "Section1.Attachment".
      var xField = request.IncludeParentName && Parent != null ? request.XmlDocument.CreateElement(Parent.Name + "." + Name) : request.XmlDocument.CreateElement(Name);
      var xEidType = request.XmlDocument.CreateAttribute("fieldtype");
      xField.Attributes.Append(xEidType);
      // The attribute holds the runtime type's full name, so a subclass writes its own type name.
      xEidType.Value = GetType().FullName;

      var xField2 = request.XmlDocument.CreateElement("FileName");
      var xFileExtension = request.XmlDocument.CreateElement("FileExtension");
      var xFileId = request.XmlDocument.CreateElement("FileId");


      // Only the stem is cleaned of illegal characters, then the raw extension is re-appended. For
      // example "my:doc.pdf" becomes "my_doc.pdf".
      xField2.InnerText = GetFileNameWithoutExtension(GetStringValue(request.Model, request.ContainerIdentificator), true) + "." + GetFileExtension(request.Model, request.ContainerIdentificator);
      xFileExtension.InnerText = GetFileExtension(request.Model, request.ContainerIdentificator);
      xFileId.InnerText = GetFieldIdentificator(request.ContainerIdentificator).Id;

      xField.AppendChild(xField2);
      xField.AppendChild(xFileExtension);
      xField.AppendChild(xFileId);

      if (request.ActionContext != null && !string.IsNullOrEmpty(request.ActionContext.AttachmentFilenameFormat))
      {
        var xFilePersistedAs = request.XmlDocument.CreateElement("FilePersistedAs");
        // Strips the extension again from the cleaned FileName, so {File.Name} gets the sanitised
        // stem.
        xFilePersistedAs.InnerText = GetFilePersistedAs(request, GetFileNameWithoutExtension(xField2.InnerText, true), xFileExtension.InnerText);
        xField.AppendChild(xFilePersistedAs);
      }

      if (request.IncludeFileDataBinaryInXml)
      {
        var bFile = GetBinary(request.Model, request.ContainerIdentificator);
        // A null or zero-length attachment leaves out FileData entirely.
        if (bFile != null && bFile.Length > 0)
        {
          #region convert file to base64string
          var base64String = System.Convert.ToBase64String(bFile);
          #endregion

          var xFileData = request.XmlDocument.CreateElement("FileData");
          xFileData.InnerText = base64String;
          xField.AppendChild(xFileData);

          // The attribute only records the model's encryption mode. The base64 text is written
          // exactly as GetBinary returned it.
          if (request.Model.EncryptionMode == Encrypt.Attachments || request.Model.EncryptionMode == Encrypt.All)
          {
            var xEncrypted = request.XmlDocument.CreateAttribute("encrypted");
            xFileData.Attributes.Append(xEncrypted);
            xEncrypted.Value = "true";
          }
        }
      }

      if (!String.IsNullOrEmpty(Noark4Type))
      {
        var xNoark4Type = request.XmlDocument.CreateAttribute("noark4type");
        xNoark4Type.Value = Noark4Type;
        xField.Attributes.Append(xNoark4Type);
      }

      return xField;
    }

    /// <summary>
    /// Returns the filename without illegal characters, 
    /// </summary>
    public static string RemoveIllegalFilenameChars(string filename)
    {
      //Normalize the Å and å letters before replacing illegal characters
      var upperCaseAWithRingCombination = char.ConvertFromUtf32(0x0041) + char.ConvertFromUtf32(0x030A);
      // Folds the two-code-point forms of Å/å (letter plus combining ring U+030A) into the single
      // precomposed letter. Other decomposed letters are left as they are.
      filename = filename.Replace(upperCaseAWithRingCombination, "Å");
      var lowerCaseAWithRingCombination = char.ConvertFromUtf32(0x0061) + char.ConvertFromUtf32(0x030A);
      filename = filename.Replace(lowerCaseAWithRingCombination, "å");

      // Each character that Path.GetInvalidFileNameChars lists becomes "_", e.g. "a:b" becomes
      // "a_b".
      var invalidChars = new string(System.IO.Path.GetInvalidFileNameChars());
      var regex = new Regex("[" + Regex.Escape(invalidChars) + "]");
      var newFilename = regex.Replace(filename, "_");

      return newFilename;
    }

    public override void AppendJsonData(ICoreModel model, IFieldIdentificator container, JsonWriter writer, Options options)
    {
      // Writes only the file name, or null. The binary is never part of this JSON.
      writer.WriteValue(GetValue(model, container));
    }

    private string GetFilePersistedAs(GetXMLDataRequest request, string filenameWithoutExtension, string extension)
    {
      // Order matters. Model and file tokens go first, then {File.Number} from the "attachnum"
      // meta, then ActionTextReplacer for whatever remains.
      var filenamePattern = request.ActionContext.AttachmentFilenameFormat;
      filenamePattern = GetFilePersistedAs(filenamePattern, request.Model, request.ActionContext.Document, filenameWithoutExtension, extension, GetFieldIdentificator(request.ContainerIdentificator).Id);
      var attachnum = GetMeta("attachnum", request.Model, request.ContainerIdentificator);
      // With no attachnum meta, "{File.Number}" stays in the pattern for the later replacer.
      if (!String.IsNullOrEmpty(attachnum)) filenamePattern = filenamePattern.Replace("{File.Number}", attachnum);
      filenamePattern = new eDocument.Core.Actions.ActionTextReplacer().Replace(filenamePattern, request.ActionContext);

      return filenamePattern;
    }

    public static string GetFilePersistedAs(string filenamePattern, ICoreModel model, eDocument.DOM.priroRo form, string filenameWithoutExtension, string extension, string id)
    {
      // Both casings of refId and formId are accepted. The {File.*} tokens are case-sensitive. A
      // null model value removes the token.
      filenamePattern = filenamePattern.Replace("{refId}", model.ReferenceNumber);
      filenamePattern = filenamePattern.Replace("{refid}", model.ReferenceNumber);
      filenamePattern = filenamePattern.Replace("{formId}", model.FormId);
      filenamePattern = filenamePattern.Replace("{formid}", model.FormId);
      filenamePattern = filenamePattern.Replace("{File.Name}", filenameWithoutExtension);
      filenamePattern = filenamePattern.Replace("{File.Extension}", extension);
      filenamePattern = filenamePattern.Replace("{File.Id}", id);
      var containedUnresolvedField = false;
      filenamePattern = new eDocument.Core.Actions.ActionTextReplacer().ReplaceWithFieldValues(filenamePattern, form, model, false, out containedUnresolvedField);
      return filenamePattern;
    }

    /// <summary>
    /// Slett informasjonen i denne type feltet. Konkret, sletter binary og strength
    /// </summary>
    /// <param name="setEmpty">set empty string instead of null</param>
    public override void ClearValue(ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
    {
      // Clears the name, the binary and the no-file flag together, so a stale "file not found"
      // state does not survive a clear.
      SetStringValue(null, model, containerIdentificator, setEmpty);
      SetBinary(null, model, containerIdentificator);
      SetNoFileFlag(false, model, containerIdentificator);
    }

    /// <summary>
    /// Sets the attachment binary for this field in the model.
    /// </summary>
    public void SetBinary(byte[] binary, ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var identificator = GetFieldIdentificator(containerIdentificator);
      model.SetAttachment(identificator, binary);
    }

    /// <summary>
    /// Returns binary for filebox field
    /// </summary>
    public byte[] GetBinary(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var identificator = GetFieldIdentificator(containerIdentificator);
      var binary = model.GetAttachmentAsBinary(identificator);
      return binary ?? null;
    }

    /// <summary>
    /// Returns one file of a field that holds several (its "fileIds" meta): the attachment stored under
    /// the field's id and the file's id, or null when the repository has no such file.
    /// </summary>
    public System.IO.Stream GetBinaryAsStream(ICoreModel model, string fileId, IFieldIdentificator containerIdentificator)
    {
      var identificator = GetFieldIdentificator(containerIdentificator);
      return model.AttachmentRepository.GetStream(model.eDocumentInstanceID, identificator.Id + "_" + fileId);
    }

    /// <summary>
    /// Returns the file extension.
    /// </summary>
    /// <param name="model">The model to get the file name from</param>
    /// <param name="container">The identificator for this field in the model.</param>
    public string GetFileExtension(ICoreModel model, IFieldIdentificator container)
    {
      return GetFileExtension(GetStringValue(model, container));
    }

    /// <summary>
    /// Returns the extension of filenameWithExtension, without the dot (pdf/docx/png etc)
    /// </summary>
    public static string GetFileExtension(string filenameWithExtension)
    {
      // Null and empty input come back unchanged, so null stays null.
      if (string.IsNullOrEmpty(filenameWithExtension)) return filenameWithExtension;

      int lastIndexOfDot = filenameWithExtension.LastIndexOf(".", StringComparison.Ordinal);
      if (lastIndexOfDot == -1) return string.Empty;
      if (lastIndexOfDot == filenameWithExtension.Length) return string.Empty;

      // Text after the last dot. "archive.tar.gz" gives "gz", "file." gives "", and ".gitignore"
      // gives "gitignore".
      return filenameWithExtension.Substring(lastIndexOfDot + 1);
    }

    /// <summary>
    /// Returns filenameWithExtension, without extension (.pdf/.docx/.png etc)
    /// </summary>
    /// <param name="removeIllegalFilenameChars">Whether or not to remove illegal filename characters from the returned string</param>
    public static string GetFileNameWithoutExtension(string filenameWithExtension, bool removeIllegalFilenameChars = false)
    {
      if (string.IsNullOrEmpty(filenameWithExtension)) return filenameWithExtension;

      int lastIndexOfDot = filenameWithExtension.LastIndexOf(".", StringComparison.Ordinal);
      if (lastIndexOfDot == -1) return filenameWithExtension;


      // Cuts at the last dot, so "archive.tar.gz" gives "archive.tar".
      filenameWithExtension = filenameWithExtension.Substring(0, lastIndexOfDot);
      if (removeIllegalFilenameChars)
        filenameWithExtension = RemoveIllegalFilenameChars(filenameWithExtension);

      return filenameWithExtension;
    }

    private bool FileExists(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var identificator = GetFieldIdentificator(containerIdentificator);
      return model.FileExists(identificator);
    }


    public static string RemovePath(string filenameWithPath)
    {
      if (string.IsNullOrEmpty(filenameWithPath)) return filenameWithPath;

      string pathSeparator;

      // A drive prefix like "C:\" or a UNC prefix "\\" selects backslash, otherwise any "/"
      // selects slash. Only the chosen separator is searched. "C:\x\report.pdf" gives
      // "report.pdf", and "a/b/c.txt" gives "c.txt".
      if (filenameWithPath.Length >= 4 && Regex.IsMatch(filenameWithPath.Substring(0, 3).ToString(CultureInfo.InvariantCulture).ToUpper(), @"[A-Z]:\\"))
        pathSeparator = "\\";
      else if (filenameWithPath.Length > 3 && filenameWithPath.StartsWith("\\\\"))
        pathSeparator = "\\";
      else if (filenameWithPath.Contains("/"))
        pathSeparator = "/";
      else
        return filenameWithPath;

      var lastIndexOfPathSeparator = filenameWithPath.LastIndexOf(pathSeparator, StringComparison.Ordinal);
      return filenameWithPath.Substring(lastIndexOfPathSeparator + 1);
    }

    public override string GetPresentationStringValue(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var value = GetStringValue(model, containerIdentificator);
      return value;
    }

    public override bool HasRequiredData(ICoreModel model, IFieldIdentificator containerIdentificator)
    {
      var data = GetStringValue(model, containerIdentificator);
      // Whitespace-only counts as missing here, while IsEmpty treats only null or "" as empty.
      if (String.IsNullOrWhiteSpace(data))
        if (EvaluateRequired(model, containerIdentificator))
        {
          return false;
        }

      return true;
    }

    public override ValidateResult Validate(IValidateRequest request)
    {
      // Checks run in a fixed order and the first failure returns. The order is base rules,
      // mandatory, no extension, no-file flag, illegal extension, name length, existence. The
      // no-extension check comes before the extension check so an extensionless name gets its own
      // message.
      var result = base.Validate(request);
      if (!result.IsValid)
      {
        return result;
      }

      //for filebox no attachment set is equivalent to empty file.
      if ((request.ValidationMode == ValidationMode.None || request.ValidationMode == ValidationMode.Mandatory) && EvaluateRequired(request.Model, request.ContainerIdentificator))
      {
        result.IsValid = !IsEmpty(request.Model, request.ContainerIdentificator);
        if (!result.IsValid)
        {
          result.ErrorMessage = !string.IsNullOrEmpty(MessageMissingMandatoryInput) ? MessageMissingMandatoryInput : GetValidationMessage("InputField_MissingMandatoryInput", request);
          // Both the positional ("0") and named ("caption") placeholders are filled, so either
          // template style renders.
          if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();
          result.ErrorResource = GetErrorResource("MessageMissingMandatoryInput", request.HasResources);
          return result;
        }
      }

      // Every later check assumes a non-empty name, so an empty optional field is valid here.
      if (IsEmpty(request.Model, request.ContainerIdentificator))
        return result;

      var filename = GetStringValue(request.Model, request.ContainerIdentificator);

      if (!HasFileExtension(filename))
      {
        result.IsValid = false;
        result.ErrorMessage = !string.IsNullOrEmpty(MessageNoExtension) ?
            MessageNoExtension :
            GetValidationMessage("FileBox_NoExtension", request);
        if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();
        result.ErrorResource = GetErrorResource("MessageNoExtension", request.HasResources);
        return result;
      }

      // The flag is set through SetNoFileFlag and read from the "<id>_nofile" model field.
      if (GetNoFileFlag(request.Model, request.ContainerIdentificator))
      {
        result.IsValid = false;
        result.ErrorMessage = !string.IsNullOrEmpty(MessageFileNotFound) ?
            MessageFileNotFound :
            GetValidationMessage("FileBox_FileNotFound", request);

        if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Render();
        result.ErrorResource = GetErrorResource("MessageFileNotFound", request.HasResources);
        return result;
      }

      result.IsValid = IsValidExtension(filename);
      if (!result.IsValid)
      {
        result.ErrorMessage = !string.IsNullOrEmpty(MessageIllegalExtension) ?
            MessageIllegalExtension :
            GetValidationMessage("FileBox_IllegalExtension", request);

        // {1} and {acceptedExtensions} both receive the raw semicolon-separated list.
        if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage.Set("0", Caption).Set("caption", Caption).Set("1", AcceptedExtension).Set(JsonProperty_AcceptedExtensions, AcceptedExtension).Render();
        result.ErrorResource = GetErrorResource("MessageIllegalExtension", request.HasResources);
        return result;
      }

      // Null or 0 turns the length check off. The length counts the whole name including the
      // extension. With a limit of 10, "report2024.pdf" (14) fails and renders {length}=14 and
      // {maxCharsFilename}=10.
      if (!String.IsNullOrEmpty(filename) && MaxCharsFilename != null && MaxCharsFilename > 0)
      {
        var filenameLength = filename.Length;
        result.IsValid = filenameLength <= MaxCharsFilename;
        if (!result.IsValid)
        {
          result.ErrorMessage = !string.IsNullOrEmpty(MessageTooManyChars) ?
              MessageTooManyChars :
              GetValidationMessage("FileBox_TooManyCharsInFilename", request);

          if (result.ErrorMessage != null) result.ErrorMessage = result.ErrorMessage
            .Set("0", Caption)//for backward compability. may be removed
            .Set("caption", Caption)
            .Set("1", MaxCharsFilename)//for backward compability. may be removed
            .Set(JsonProperty_MaxCharsFilename, MaxCharsFilename)
            .Set("2", filename)//for backward compability. may be removed
            .Set("filename", filename)
            .Set("3", filenameLength)//for backward compability. may be removed
            .Set("length", filenameLength)
            .Render();
          result.ErrorResource = GetErrorResource("MessageTooManyChars", request.HasResources);
          return result;
        }
      }

      //Do external control to see if the file actually exists before continuing
      result.IsValid = FileExists(request.Model, request.ContainerIdentificator);
      if (!result.IsValid)
      {
        result.IsValid = false;
        // This message is fixed text, not configurable, and no ErrorResource is set.
        result.ErrorMessage = "En feil oppsto med opplastet vedlegg: '" + filename + "'. Forsøk å laste opp filen på nytt.";
        return result;
      }

      return result;
    }

    /// <summary>
    /// Returns true if the filename has an accepted extension
    /// </summary>
    public bool IsValidExtension(string filename)
    {
      // An empty name or an empty accept-list accepts anything.
      if (String.IsNullOrEmpty(filename))
        return true;

      if (String.IsNullOrEmpty(AcceptedExtension))
        return true;

      var ext = GetFileExtension(filename);
      // With a list configured, a name without an extension is rejected.
      if (string.IsNullOrEmpty(ext)) return false;

      // Entries are split on ';' without trimming whitespace, and a leading dot is ignored. Each is
      // compared, ignoring case, against the extension without its dot, so "pdf" or ".pdf" matches
      // "report.PDF".
      var acceptedExtensions = AcceptedExtension.Split(';');
      foreach (var acceptedExtension in acceptedExtensions)
      {
        if (String.Compare(acceptedExtension.TrimStart('.'), ext, StringComparison.OrdinalIgnoreCase) == 0)
          return true;
      }

      return false;
    }

    /// <summary>
    /// Returns true if the filename has an extension
    /// </summary>
    public static bool HasFileExtension(string filename)
    {
      return (!String.IsNullOrEmpty(GetFileExtension(filename)));
    }

    #region overrides

    /// <summary>
    /// Sets the value of value in the model.
    /// </summary>
    /// <param name="value">The value to be set</param>
    /// <param name="model">The model to set the value in.</param>
    /// <param name="containerIdentificator">The identificator for this field in the model.</param>
    /// <param name="setEmpty">empty string instead of null</param>
    public override void SetStringValue(string value, ICoreModel model, IFieldIdentificator containerIdentificator, bool setEmpty = false)
    {
      // "" is stored as null, so the model holds only one form of "no file".
      if (value == String.Empty)
      {
        value = null;
      }
      base.SetStringValue(value, model, containerIdentificator, setEmpty);
    }

    #endregion
    #region existsIndicator

    public void SetNoFileFlag(bool noFile, ICoreModel model, IFieldIdentificator container)
    {
      // The flag lives in a separate model field. It holds "t" when set, and null removes it.
      // GetNoFileFlag tests only for non-null.
      var fileExistsFieldId = new FieldIdentificator(GetFieldIdentificator(container)?.ToString() + "_nofile");
      model.SetField((string)fileExistsFieldId, noFile ? "t" : null, false);
    }
    private bool GetNoFileFlag(ICoreModel model, IFieldIdentificator container)
    {
      var fieldId = new FieldIdentificator(GetFieldIdentificator(container)?.ToString() + "_nofile");
      return model.GetField(fieldId) != null;
    }

    #endregion

    #region Json serialization

    /// <summary>
    /// JSON serialization type for UI
    /// </summary>
    internal override string JsonUiType
    {
      get { return "attachment"; }
    }

    /// <summary>
    /// JSON serialization type for validation
    /// </summary>
    public override string JsonValidationType
    {
      get { return "attachment"; }
    }

    public override JObject JsonSerialize(JsonSerializeContext context)
    {
      var json = base.JsonSerialize(context);
      if (context.SerializationMode == JsonSerializeContext.Mode.Viewer)
      {
        //default width
        var width = GetJsonWidth(Width, 160);
        // 160 is passed as the default width. The result is written with invariant culture and two
        // decimals, e.g. "160.00". A width already written by the base is kept.
        if (width != null && json[JsonProperty_Width] == null) json[JsonProperty_Width] = width.Value.ToString("0.00", CultureInfo.InvariantCulture);

        if (context.Consumer != null && !string.IsNullOrWhiteSpace(context.Consumer.JsonProperties))
        {
          // Parsed on every Viewer serialization. Malformed customer JSON makes JObject.Parse
          // throw.
          var jProperties = JObject.Parse(context.Consumer.JsonProperties);
          if (jProperties.ContainsKey(CUSTOMERSETTINGS_STANDARDVALUES))
          {
            // A standardValues entry that is not a JSON object makes this cast throw.
            var jStandardValues = (JObject)jProperties[CUSTOMERSETTINGS_STANDARDVALUES];
            if (jStandardValues != null)
            {
              //maximum size in megabytes of the file
              var uploadSize = jStandardValues[CUSTOMERSETTINGS_STANDARDVALUES_FILESIZE]?.Value<int>();
              // Customer defaults only fill gaps left by the form. They go into the output JSON,
              // and the properties stay unchanged. This value is not checked against FILESIZE.
              if (MaxFileSizeMb == null && uploadSize != null) json[JsonProperty_MaxFileSizeMb] = Convert.ToInt32(uploadSize);

              //which filetypes are allowed. a string semicolonseparated using dot (".")
              var fileTypeText = jStandardValues[CUSTOMERSETTINGS_STANDARDVALUES_FILETYPES]?.Value<string>();
              // A whitespace-only AcceptedExtension counts as unset, so the customer list applies.
              if (string.IsNullOrWhiteSpace(AcceptedExtension) && !string.IsNullOrWhiteSpace(fileTypeText))
                json[JsonProperty_AcceptedExtensions] = fileTypeText;

              //maximum number of chars
              var maxCharacters = jStandardValues[CUSTOMERSETTINGS_STANDARDVALUES_MAXCHARACTERS]?.Value<int>();
              // Only null counts as unset here. A form value of 0 keeps the customer limit out.
              if (MaxCharsFilename == null && maxCharacters != null) json[JsonProperty_MaxCharsFilename] = maxCharacters;
            }
          }
        }
      }
      return json;
    }


    /// <summary>
    /// Deserializes the json into this instance
    /// </summary>
    /// <param name="json">The json to deserialize</param>
    /// <param name="context">The deserialize context</param>
    internal override void JsonDeserialize(JObject json, JsonDeserializeContext context)
    {
      // A null json throws. Everything else is reported through context rather than thrown.
      if (json == null)
        throw new ArgumentNullException("json");

      base.JsonDeserialize(json, context);

      //Validations
      var fileFieldName = json["name"]?.Value<string>();

      var maxFileSize = json[JsonProperty_MaxFileSizeMb]?.Value<int>();
      //must be present or null. 0 is reserved for future use, digits invalid
      if (maxFileSize != null && (maxFileSize > FILESIZE || maxFileSize < 0)) context.AddError("Filopplasting '" + fileFieldName + "' kan ha filstørrelse opp til 200 MB.");
    }
    #endregion
  }
}
