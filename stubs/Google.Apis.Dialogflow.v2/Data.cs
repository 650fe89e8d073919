// Stand-in for Google.Apis.Dialogflow.v2: the JSON bodies of the session calls.
using System.Collections.Generic;
using Google.Apis.Requests;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Google.Apis.Dialogflow.v2.Data
{
    /// <summary>
    /// Newtonsoft maps these classes to and from the request and response bodies under their
    /// JsonProperty names; ETag has no such name.
    /// </summary>
    public class GoogleCloudDialogflowV2DetectIntentRequest
    {
        [JsonProperty("queryInput")] public virtual GoogleCloudDialogflowV2QueryInput QueryInput { get; set; }
        [JsonProperty("queryParams")] public virtual GoogleCloudDialogflowV2QueryParameters QueryParams { get; set; }
    }

    public class GoogleCloudDialogflowV2QueryInput
    {
        [JsonProperty("text")] public virtual GoogleCloudDialogflowV2TextInput Text { get; set; }
    }

    public class GoogleCloudDialogflowV2TextInput
    {
        [JsonProperty("text")] public virtual string Text { get; set; }
        [JsonProperty("languageCode")] public virtual string LanguageCode { get; set; }
    }

    public class GoogleCloudDialogflowV2QueryParameters
    {
        [JsonProperty("resetContexts")] public virtual bool? ResetContexts { get; set; }
        [JsonProperty("contexts")] public virtual IList<GoogleCloudDialogflowV2Context> Contexts { get; set; }
    }

    public class GoogleCloudDialogflowV2Context
    {
        /// <summary>
        /// Unlike the library's GoogleCloudDialogflowV2Context, which also has Parameters, a
        /// context here carries only its name and lifespan, so the contexts sent carry no
        /// parameters.
        /// </summary>
        [JsonProperty("name")] public virtual string Name { get; set; }
        [JsonProperty("lifespanCount")] public virtual int? LifespanCount { get; set; }
    }

    /// <summary>The answer as Dialogflow gives it; the query result is kept as its JSON.</summary>
    public class GoogleCloudDialogflowV2DetectIntentResponse : IDirectResponseSchema
    {
        [JsonProperty("responseId")] public virtual string ResponseId { get; set; }
        [JsonProperty("queryResult")] public virtual JObject QueryResult { get; set; }
        public virtual string ETag { get; set; }
    }

    public class GoogleCloudDialogflowV2SessionEntityType : IDirectResponseSchema
    {
        [JsonProperty("name")] public virtual string Name { get; set; }
        [JsonProperty("entityOverrideMode")] public virtual string EntityOverrideMode { get; set; }
        [JsonProperty("entities")] public virtual IList<GoogleCloudDialogflowV2EntityTypeEntity> Entities { get; set; }
        public virtual string ETag { get; set; }
    }

    public class GoogleCloudDialogflowV2EntityTypeEntity
    {
        [JsonProperty("value")] public virtual string Value { get; set; }
        [JsonProperty("synonyms")] public virtual IList<string> Synonyms { get; set; }
    }

    public class GoogleCloudDialogflowV2ListSessionEntityTypesResponse : IDirectResponseSchema
    {
        [JsonProperty("sessionEntityTypes")] public virtual IList<GoogleCloudDialogflowV2SessionEntityType> SessionEntityTypes { get; set; }
        [JsonProperty("nextPageToken")] public virtual string NextPageToken { get; set; }
        public virtual string ETag { get; set; }
    }

    public class GoogleProtobufEmpty : IDirectResponseSchema
    {
        public virtual string ETag { get; set; }
    }
}
