/*
 * Wraps a response item and fixes its MIME type once, in the constructor, for sending by mail. A
 * non-empty MimeType on ResponseItemAttribute takes priority. Otherwise FileExtension is compared,
 * ignoring case, against a few known extensions.
 */
#region Using Directives

using eDocument.Core.Actions;

#endregion

namespace eDocument.Server.BLL.Processing.ResponseItems
{
  class MailSendableResponseItemDecorator : PersistableResponseItemDecorator
  {
    public System.String MimeType
    {
      get { return _mimeType; }
    }

    private readonly System.String _mimeType;

    public MailSendableResponseItemDecorator(IResponseItem responseItem) : base(responseItem)
    {
      // This default stays when no source gives a known type, for example for the extension doc or
      // an empty extension.
      _mimeType = "application/octet-stream";

      if (ResponseItemAttribute != null && !System.String.IsNullOrEmpty(ResponseItemAttribute.MimeType))
      {
        _mimeType = ResponseItemAttribute.MimeType;
      }
      else if (!System.String.IsNullOrEmpty(FileExtension))
      {
        // The true argument makes the comparison ignore case, so PDF and pdf both give
        // application/pdf; only a bare extension matches, so .pdf falls through to the default.
        if (System.String.Compare(FileExtension, "pdf", true) == 0)
        {
          _mimeType = "application/pdf";
        }
        else if (System.String.Compare(FileExtension, "htm", true) == 0 || System.String.Compare(FileExtension, "html", true) == 0)
        {
          _mimeType = "text/html";
        }
        else if (System.String.Compare(FileExtension, "xml", true) == 0)
        {
          _mimeType = "text/xml";
        }
        else if (System.String.Compare(FileExtension, "sdo", true) == 0)
        {
          _mimeType = "text/sdo";
        }
      }
    }
  }
}
