/*
 * Holds optional XML text, PDF bytes and JSON text, each nullable.
 */
#nullable enable
namespace eDocument.Api.Core
{
  public class VapourItems
  {
    public string? Xml { get; set; }

    public byte[]? Pdf { get; set; }

    public string? Json { get; set; }
  }
}
