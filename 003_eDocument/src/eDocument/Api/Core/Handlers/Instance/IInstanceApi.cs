/*
 * Declares the asynchronous contract for form instances: creating, saving, resuming, submitting,
 * listing, copying and deleting them, and handling their attachments and PDFs. Most members are
 * scoped by a customer username and an ApiUser. The App-prefixed members take a token string
 * instead and address instances by externalRefId rather than refId. An instance's data travels as
 * a JObject model. Results come back as Result, AttachmentResult or the per-handler Result types.
 */
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System;
using System.Threading.Tasks;
using static eDocument.Api.Core.Handlers.Instance.ResumeInstanceHandler;
using static eDocument.Api.Core.Handlers.Instance.SaveInstanceHandler;
using static eDocument.Api.Core.Handlers.Instance.SubmitInstanceHandler;
using NewInstanceHandler = eDocument.Api.Core.Handlers.Instance.NewInstanceHandler;

namespace eDocument.Api.Core.Handlers.Instance
{
    public interface IInstanceApi
    {
        /// <summary>
        /// Each of the four handler-backed calls defaults its Options to null, so callers may omit
        /// it.
        /// </summary>
        Task<NewInstanceHandler.Result> NewInstance(string customerUsername, string formId, ApiUser apiUser, NewInstanceHandler.Options options = null);
        Task<SaveInstanceHandler.Result> SaveInstance(string customerUsername, ApiUser apiUser, JObject jsonModel, SaveInstanceHandler.Options options = null);
        Task<ResumeInstanceHandler.Result> ResumeInstance(string customerUsername, string refId, ApiUser apiUser, ResumeInstanceHandler.Options options = null);
        Task<SubmitInstanceHandler.Result> SubmitInstance(string customerUsername, ApiUser apiUser, JObject jsonModel, SubmitInstanceHandler.Options options = null);
        Task<Result<JObject>> GetInstances(ApiUser apiUser, string culture);
        Task<Result<JObject>> GetInstanceInfo(string customerUsername, ApiUser apiUser, string refId, bool submitted, string culture);
        Task<Result<JObject>> GetInstanceModel(string customerUsername, ApiUser apiUser, string refId);
        Task<Result<JObject>> AppDeleteInstance(string customerUsername, string token, string externalRefId);
        Task<Result<JObject>> AppSaveInstance(string customerUsername, string token, string formId, JObject jsonModel);
        Task<Result<JObject>> AppSubmitInstance(string customerUsername, string token, string formId, JObject jsonModel);
        Task<AttachmentResult<byte[]>> AppGetInstancePdf(string customerUsername, string token, string externalRefId);
        Task<Result<JObject>> DeleteInstance(string customerUsername, ApiUser apiUser, string refId);
        Task<Result<JObject>> CopyInstance(string customerUsername, ApiUser apiUser, string refId);
        /// <summary>
        /// The caller supplies the storage step as a delegate that takes a bool, a Guid and a
        /// string and returns a string asynchronously. Unlike most members here, this one takes no
        /// customer username.
        /// </summary>
        Task<Result> SaveInstanceAttachment(string attachmentId, Func<bool, Guid, string, Task<string>> save, string modelMetaJson);
        Task<Result> DeleteInstanceAttachment(string customerUsername, string attachmentId);
        /// <summary>
        /// The two GetInstancePdf overloads differ in input. This one takes the JObject model
        /// itself, while the next locates the instance by refId and also receives a token and the
        /// request URL.
        /// </summary>
        Task<AttachmentResult<byte[]>> GetInstancePdf(string customerUsername, ApiUser apiUser, JObject jsonModel);
        Task<AttachmentResult<byte[]>> GetInstancePdf(string customerUsername, ApiUser apiUser, string refId, string token, string requestUrl);
    }
}
