/*
 * Declares asynchronous operations on a form's JObject model for a customer: validation, adding
 * and removing rows and groups, autocomplete lookups and prefill. Most members take an optional
 * containerId and an isPreview flag that defaults to false.
 */
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using static eDocument.Api.Core.Handlers.Model.AddRowHandler;
using static eDocument.Api.Core.Handlers.Model.RemoveRowHandler;

namespace eDocument.Api.Core.Handlers.Model
{
    public interface IModelApi
    {
        Task<JsonResult> Validate(JObject jsonModel, string customerUsername, string fieldId, string containerId = null, bool isPreview = false);
        /// <summary>
        /// Only AddRow returns a handler-specific Result and accepts an optional taskId. It and
        /// Prefill are the only members here that take an ApiUser.
        /// </summary>
        Task<AddRowHandler.Result> AddRow(ApiUser apiUser, JObject jsonModel, string customerUsername, string rowContainerId, string containerId = null, bool isPreview = false, string taskId=null);
        Task<JsonResult> AddGroup(JObject jsonModel, string customerUsername, string sectionGroupId, string containerId = null, bool isPreview = false);
        Task<JsonResult> RemoveGroup(JObject jsonModel, string customerUsername, string sectionGroupId, string groupId, string containerId = null, bool isPreview = false);
        Task<JsonResult> RemoveRow(JObject jsonModel, string customerUsername, string rowContainerId, string rowId, string containerId = null, bool isPreview = false);
        /// <summary>
        /// Autocomplete works from a templateVersionId and a typed value rather than from a model.
        /// </summary>
        Task<JsonResult> Autocomplete(string customerUsername, string templateVersionId, string autocompleteId, string value, string culture);
        Task<JsonResult> Prefill(ApiUser apiUser, JObject jsonModel,  string customerUsername, string fieldId, string containerId = null, bool isPreview = false);
    }
}
