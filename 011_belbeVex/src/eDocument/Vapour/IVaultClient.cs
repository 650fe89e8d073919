/*
 * Contract for downloading a pending process's bundle contents and streaming one attachment, by
 * id, into a caller's stream.
 */
using System.IO;
using System.Threading.Tasks;
using eDocument.Vapour.Actions;
using eDocument.Vapour.Model;

namespace eDocument.Vapour
{
    public interface IVaultClient
    {
        Task<BundleContents> DownloadBundleContents(System.Guid pendingProcessId);
        Task DownloadAttachment(Stream destinationStream, ActionContext context, string attachmentId);

    }
}
