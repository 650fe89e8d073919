/*
 * Stores, deletes and reads PDF template bytes as files named by their id inside the configured
 * template folder, going through an injectable file system abstraction.
 */
using eDocument.Api.Common;
using System;
using System.IO.Abstractions;

namespace eDocument.Server.BLL
{
  public class PdfRepository : IApiService
  {
    private readonly IConfigurationSettings _configurationSettings;
    private readonly IFileSystem _fileSystem;

    public PdfRepository(IConfigurationSettings configurationSettings, IFileSystem fileSystem)
    {
      _configurationSettings = configurationSettings;
      _fileSystem = fileSystem;
    }

    public void SavePdfBinary(Guid pdfTemplateId, byte[] binary)
    {
      if (binary == null) throw new ArgumentNullException(nameof(binary));
      // The path is the folder setting and the id joined with no separator added, so the setting
      // must end in a directory separator for the file to land inside the folder.
      var pdfTemplateFilePath = _configurationSettings.PdfTemplateFolder + pdfTemplateId;
      // delete existing pdf
      if (_fileSystem.File.Exists(pdfTemplateFilePath))
      {
        _fileSystem.File.Delete(pdfTemplateFilePath);
      }
      _fileSystem.File.WriteAllBytes(pdfTemplateFilePath, binary);
    }

    public void DeletePdfBinary(Guid pdfTemplateId)
    {
      var pdfTemplateFilePath = _configurationSettings.PdfTemplateFolder + pdfTemplateId;
      // delete existing pdf
      if (_fileSystem.File.Exists(pdfTemplateFilePath))
      {
        _fileSystem.File.Delete(pdfTemplateFilePath);
      }
    }

    public byte[] GetPdfBinary(Guid pdfId)
    {
      // An id with no file makes ReadAllBytes throw rather than return null.
      return _fileSystem.File.ReadAllBytes(_configurationSettings.PdfTemplateFolder + pdfId);
    }
  }
}
