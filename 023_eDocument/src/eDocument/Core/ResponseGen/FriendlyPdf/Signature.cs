/*
 * Serializable caption set for a signature block. Each instance gets a new GUID string as its Id.
 * The four texts carry Localizable names under "PDFSignatures.", which give their resource keys;
 * ResourceKey and IsSigned are plain settable values.
 */
using eDocument.Core.Resources;
using System;

namespace eDocument.Core.ResponseGen.FriendlyPdf
{
  [Serializable]
  public class Signature : IeDocumentCoreObject, ICaptionable, IResourceLookup
  {
    private string _caption=null;
    private string _dateCaption=null;
    private string _signCaption = null;
    private string _description = null;
    private string _resourceKey = null;

    public Signature()
    {
      // Every new signature, including one made by deserialization calling this constructor,
      // starts with a fresh unique Id, which the setter may replace.
      Id = System.Guid.NewGuid().ToString();
    }

    [Localizable("PDFSignatures.Caption")]
    public string Caption
    {
      get { return _caption; }
      set { _caption = value; }
    }

    [Localizable("PDFSignatures.DateCaption")]
    public string DateCaption
    {
      get { return _dateCaption; }
      set { _dateCaption = value; }
    }

    [Localizable("PDFSignatures.SignCaption")]
   public string SignCaption
    {
      get { return _signCaption; }
      set { _signCaption = value; }
    }

    [Localizable("PDFSignatures.Description")]
    public string Description
    {
      get { return _description; }
      set { _description = value; }
    }

    public string ResourceKey
    {
      get { return _resourceKey; }
      set { _resourceKey = value; }
    }

    public string Id { get; set; }
    /// <summary>
    /// Only stored here.
    /// </summary>
    public bool IsSigned { get; set; }
  }
}
