/*
 * Base for the Vapour response items. Load keeps the context as an ActionContext for subclasses.
 * GetData turns the subclass's async CopyToStreamAsync into a byte array by blocking on it inside
 * a synchronization context created by Util.
 */
using System.IO;
using System.Threading.Tasks;
using eDocument.Core.Actions;

namespace eDocument.Vapour.Actions
{
    public abstract class ResponseItem : IResponseItem<byte[]>
    {
        protected ActionContext Context { get; set; }

        public virtual byte[] GetData(IActionContext context)
        {
            using (Util.CreateSynchronizationContext())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    CopyToStreamAsync(memoryStream).GetAwaiter().GetResult();

                    return memoryStream.ToArray();
                }
            }
        }

        public virtual Result Load(IActionContext context)
        {
            // Context becomes null when the given context is not an ActionContext.
            Context = context as ActionContext;
            return Result.Ok;
        }

        public abstract Task CopyToStreamAsync(Stream destinationStream);
    }
}
