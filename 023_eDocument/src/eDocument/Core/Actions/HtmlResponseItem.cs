/*
 * Renders the filled document and its core model to HTML in Load and keeps the UTF-8 bytes for
 * GetData. The type carries IsHidden, so it is chosen internally rather than offered in a
 * dropdown.
 */
using System.Text;
using eDocument.Core.ResponseGen.Html;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions
{
    [Dsl("html")]
    [ResponseItem(ItemTypeID = TYPEID, FileName = "HtmlSummaryResponse", FileExtension = "htm", IsHidden = true)]
    public sealed class HtmlResponseItem : IResponseItem<byte[]>
    {
        public const string TYPEID = "80F23851-A942-4E7C-B00A-1E21E1A8899E";
        private byte[] _binary; 

        public byte[] GetData(IActionContext context)
        {
            // Null until Load has run; afterwards the bytes from the most recent Load.
            return _binary; 
        }

        public Result Load(IActionContext context)
        {
            var gen = new HtmlGenerator();

            // The markup is generated with the UTF-8 encoding, and the bytes below use the same
            // encoding, so the two agree.
            var html = gen.GenerateHtml(context.Document, context.CoreModel, itemNoValueText: null, cssUrl: null, isSubmitted: false, encoding:  Encoding.UTF8);
            _binary = Encoding.UTF8.GetBytes(html);
            return Result.Ok; 
        }
    }
}
