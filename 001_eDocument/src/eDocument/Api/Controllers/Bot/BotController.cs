using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;

namespace eDocument.Api.Controllers.Bot
{
    /// <summary>
    /// The form bot: passes the user's text and the session's entities to the Dialogflow agent of a project, in
    /// the session BotSessionFilter keeps in a cookie. One Dialogflow client is kept per project (configured by
    /// eDocument.Api.DialogFlowOauthPath.{projectId}) until the application ends.
    /// </summary>
    [BotSessionFilter]
    public class BotController : ApiController
    {
        private static readonly ConcurrentDictionary<string, DialogFlowClient> Clients = new ConcurrentDictionary<string, DialogFlowClient>();

        public class SessionEntitiesRequest
        {
            /// <summary>The session entity type's name.</summary>
            public string Name { get; set; }
            /// <summary>Each entity value with its synonyms.</summary>
            public Dictionary<string, List<string>> Entries { get; set; }
            /// <summary>DialogFlowClient.OverrideMode_Override or OverrideMode_Supplement.</summary>
            public string OverrideMode { get; set; }
        }

        public class IntentRequest
        {
            public string Query { get; set; }
            public string[] Contexts { get; set; }
            public string LanguageCode { get; set; }
        }

        [HttpPost, Route("bot/{projectId}/intent")]
        public async Task<IHttpActionResult> DetectIntent(string projectId, [FromBody] IntentRequest request)
        {
            var client = GetClient(projectId);
            if (client == null) return NotFound();
            if (request == null || string.IsNullOrWhiteSpace(request.Query)) return Content(HttpStatusCode.BadRequest, "Missing query");
            return Ok(await client.DetectIntent(request, SessionId));
        }

        [HttpGet, Route("bot/{projectId}/entities")]
        public async Task<IHttpActionResult> GetSessionEntities(string projectId)
        {
            var client = GetClient(projectId);
            if (client == null) return NotFound();
            return Ok(await client.GetSessionEntities(SessionId));
        }

        [HttpPost, Route("bot/{projectId}/entities")]
        public async Task<IHttpActionResult> CreateSessionEntities(string projectId, [FromBody] SessionEntitiesRequest request)
        {
            var client = GetClient(projectId);
            if (client == null) return NotFound();
            if (request == null || string.IsNullOrWhiteSpace(request.Name) || request.Entries == null) return Content(HttpStatusCode.BadRequest, "Missing name or entries");
            return Ok(await client.CreateSessionEntities(request, SessionId));
        }

        [HttpDelete, Route("bot/{projectId}/entities")]
        public async Task<IHttpActionResult> DeleteSessionEntities(string projectId)
        {
            var client = GetClient(projectId);
            if (client == null) return NotFound();
            await client.DeleteSessionEntity(SessionId);
            return Ok();
        }

        [HttpDelete, Route("bot/{projectId}/contexts")]
        public async Task<IHttpActionResult> DeleteContexts(string projectId)
        {
            var client = GetClient(projectId);
            if (client == null) return NotFound();
            return Ok(await client.DeleteContexts(SessionId));
        }

        /// <summary>
        /// Disposes every project's Dialogflow client (the application's end).
        /// </summary>
        public static void DisposeDialogFlowService()
        {
            foreach (var projectId in Clients.Keys)
            {
                if (Clients.TryRemove(projectId, out var client) && client != null) client.Dispose();
            }
        }

        private Guid SessionId => (Guid)Request.Properties[BotSessionFilter.PriroroBotSessionid];

        /// <summary>
        /// Null for a project with no key file configured; that answer is not kept, so a key set later is used.
        /// </summary>
        private static DialogFlowClient GetClient(string projectId)
        {
            if (Clients.TryGetValue(projectId, out var client)) return client;
            client = DialogFlowClient.Create(projectId);
            return client == null ? null : Clients.GetOrAdd(projectId, client);
        }
    }
}
