/*
 * Contract for designer template operations, each taking the calling user: binary-to-JSON
 * conversion, filtered listing, and publishing a template version.
 */
using eDocument.Core.Web;
using Newtonsoft.Json.Linq;
using System;

namespace eDocument.Api.Core.Handlers.Designer
{
    public interface IDesignerApi
    {
        Result<JObject> ConvertBinaryToJson(ApiUser apiUser, Guid templateId, bool dryRun, bool setAsCurrentVersion);

        Result<JArray> GetAllTemplates(ApiUser apiUser, string customerUsername, string filter);

        Result<JObject> Publish(ApiUser apiUser, string customerUsername, Guid templateVersionId, bool dryRun);
    }
}
