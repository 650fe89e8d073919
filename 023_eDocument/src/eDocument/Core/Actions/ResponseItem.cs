using System.IO;
using System.Threading.Tasks;

namespace eDocument.Core.Actions
{
    /// <summary>
    /// Represents a document to be sent.
    /// </summary>
    /// <typeparam name="T">The underlaying data to be sent</typeparam>
    public abstract class ResponseItem<T>
        : IResponseItem<T>
    {
        /// <summary>
        /// Base for response items. GetData is expected to return what Load prepared, so Load must
        /// run first.
        /// </summary>
        public abstract Task CopyToStreamAsync(Stream destinationStream);
        public abstract T GetData(IActionContext context);
        public abstract Result Load(IActionContext context);
    }
}
