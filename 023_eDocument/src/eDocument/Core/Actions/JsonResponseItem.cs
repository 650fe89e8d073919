using System.IO;
using System.Text;
using System.Threading.Tasks;
using Brevity;
using eDocument.Core.Dsl;

namespace eDocument.Core.Actions {
    /// <summary>
    /// Response item for JSON content
    /// </summary>
    [ResponseItem(FileName = "Json", FileExtension = "json", MimeType = "application/json", Caption = "JSON")]
    [Dsl("json")]
    public class JsonResponseItem : ResponseItem<byte[]> {
        private string _json;

        /// <summary>
        /// Encodes the text built by Load as UTF-8, so Load must run first.
        /// </summary>
        public override byte[] GetData(IActionContext context) {
            return _json.ToBinary(Encoding.UTF8);
        }

        /// <summary>
        /// Writes the text built by Load as UTF-8, so Load must run first.
        /// </summary>
        public override Task CopyToStreamAsync(Stream destinationStream) {
            var data = Encoding.UTF8.GetBytes(_json);
            return destinationStream.WriteAsync(data, 0, data.Length);
        }

        /// <summary>
        /// Builds the JSON content from the document and model of the context
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override Result Load(IActionContext context) {
            // Each call rebuilds the text from the current document and model.
            _json = ResponseGen.Json.JsonExtension.ToJson(context.Document, context.CoreModel);
            return Result.Ok;
        }
    }
}
