/*
 * Wraps a response item and fixes the file name and extension it is saved under. The
 * ResponseItemAttribute found by the base class takes precedence; only without one are the names
 * read from an IAttachmentResponseItem; when no name results, the wrapped item's type name is
 * used.
 */
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// This class can 'decorate' another response item instance by providing its file name and file extension.
    /// </summary>
    public class PersistableResponseItemDecorator
        : ResponseItemDecorator
    {
        private readonly string _fileName;
        private readonly string _fileExtension;

        public string FileName
        {
            get { return _fileName; }
        }

        public string FileExtension
        {
            get { return _fileExtension; }
        }


        public PersistableResponseItemDecorator(IResponseItem responseItem)
            : base(responseItem)
        {
            // When the attribute exists, the attachment interface is ignored even if the attribute
            // leaves FileName empty.
            if (ResponseItemAttribute != null)
            {
                _fileName = ResponseItemAttribute.FileName;
                _fileExtension = ResponseItemAttribute.FileExtension;
            }
            else
            {
                var responseItemWithAttachment = responseItem as IAttachmentResponseItem;
                if (responseItemWithAttachment != null)
                {
                    _fileName = responseItemWithAttachment.FileName;
                    _fileExtension = responseItemWithAttachment.FileExtension;
                }
            }

            // Example: a type with no attribute that is not an attachment gets FileName equal to
            // its class name and a null FileExtension.
            if (string.IsNullOrEmpty(_fileName))
            {
                _fileName = responseItem.GetType().Name;
            }
        }
    }
}
