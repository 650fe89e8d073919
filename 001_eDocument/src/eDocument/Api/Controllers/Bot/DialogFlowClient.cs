/*
 * Wraps the Google Dialogflow v2 API for one agent project. It authenticates with a
 * service-account key file, then builds and runs requests that detect intents for text queries,
 * create, list and delete session entity types, and delete session contexts, all addressed by
 * paths of the form projects/{project}/agent/sessions/{session}. Create returns null when no key
 * file is configured, so callers must check for null. DialogFlowSession ties a fresh GUID to a
 * client so that entity overrides and intent queries share one session, and its Dispose deletes
 * that session's entity types. Sessions use the client's service, so the client must outlive them.
 */
using Common.Logging;
using eDocument.Api.Controllers.Bot;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Dialogflow.v2;
using Google.Apis.Dialogflow.v2.Data;
using Google.Apis.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Threading.Tasks;

namespace eDocument.Api.Controllers.Bot
{
    public class DialogFlowClient : IDisposable
    {
        private readonly DialogflowService _dialogflowService;
        private readonly string _projectId;
        /// <summary>
        /// The logger is named after BotController, so messages from this class appear under that
        /// controller's log category.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(BotController).FullName);

        /// <summary>
        /// Values for EntityOverrideMode: override replaces the agent's entries for that entity
        /// type within the session, and supplement adds to them.
        /// </summary>
        public const string OverrideMode_Override = "ENTITY_OVERRIDE_MODE_OVERRIDE";
        public const string OverrideMode_Supplement = "ENTITY_OVERRIDE_MODE_SUPPLEMENT";

        public DialogFlowClient(string projectId, string cloudKeyFile)
        {
            _projectId = projectId;

            // Failures are logged with the project id and rethrown, so no instance is ever left
            // without a service.
            try
            {
                // Get Credentials (Service account private key JSON file downloaded from cloud service console)
                GoogleCredential credential =
                    GoogleCredential.FromFile(cloudKeyFile).CreateScoped(DialogflowService.Scope
                        .Dialogflow); // Initialize DiaogFlow Service with Credentials

                BaseClientService.Initializer initializer = new BaseClientService.Initializer
                {
                    HttpClientInitializer = credential,
                    ApplicationName = _projectId
                };

                _dialogflowService = new DialogflowService(initializer);

                Log.Info("BotController initialized successfully, with DialogFlowService, for " + projectId);
            }
            catch (Exception e)
            {
                Log.Error("BotController not initialized, failed during setup of DialogflowService for " + _projectId +
                          ": " + e.Message, e);
                throw;
            }
        }

        public static DialogFlowClient Create(string projectId)
        {
            // The app setting key is the fixed prefix plus the project id, e.g.
            // eDocument.Api.DialogFlowOauthPath.myproject.
            var cloudKeyFile = ConfigurationManager.AppSettings["eDocument.Api.DialogFlowOauthPath." + projectId];
            if (string.IsNullOrWhiteSpace(cloudKeyFile))
            {
                Log.Info("BotController for " + projectId + " not initialized, cloudKeyFile not set.");
                return null;
            }

            return new DialogFlowClient(projectId, cloudKeyFile);
        }

        public async Task<GoogleCloudDialogflowV2ListSessionEntityTypesResponse> GetSessionEntities(Guid sessionId)
        {
            var listSessionEntitiesRequest =
                _dialogflowService.Projects.Agent.Sessions.EntityTypes.List(
                    $"projects/{_projectId}/agent/sessions/{sessionId}");
            var response = await listSessionEntitiesRequest.ExecuteAsync();
            return response;
        }

        /*
         * https://dialogflow.com/docs/reference/api-v2/rest/v2beta1/projects.agent.sessions.entityTypes#entityoverridemode
         */
        public async Task<GoogleCloudDialogflowV2SessionEntityType> CreateSessionEntities(BotController.SessionEntitiesRequest request, Guid sessionId)
        {
            var entities = CreateEntities(request);
            var createSessionEntities = CreateSessionEntitiesRequest(_dialogflowService, sessionId, request.Name, entities, request.OverrideMode);
            var response = await createSessionEntities.ExecuteAsync();
            return response;
        }

        private static List<GoogleCloudDialogflowV2EntityTypeEntity> CreateEntities(BotController.SessionEntitiesRequest request)
        {
            // Each dictionary key becomes one entity whose value is the key and whose synonyms are
            // the listed aliases.
            var entities = new List<GoogleCloudDialogflowV2EntityTypeEntity>(request.Entries.Keys.Count);
            foreach (var key in request.Entries.Keys)
            {
                var entity = new GoogleCloudDialogflowV2EntityTypeEntity
                {
                    Value = key,
                    Synonyms = new List<string>()
                };
                // An entry without aliases gets its own value as its only synonym, e.g. "oslo"
                // with no aliases becomes synonyms ["oslo"].
                if(request.Entries[key] == null || request.Entries[key].Count == 0)
                {
                    entity.Synonyms.Add(key);
                }
                else
                {
                    // The caller's list is assigned directly, so it is shared with the request
                    // rather than copied.
                    entity.Synonyms = request.Entries[key];
                }
                entities.Add(entity);
                
            }
            return entities;
        }

        /// <summary>
        /// The entity type is named under the session path, and the create call is parented to that
        /// same session, so the entity applies only within this session.
        /// </summary>
        private ProjectsResource.AgentResource.SessionsResource.EntityTypesResource.CreateRequest CreateSessionEntitiesRequest(DialogflowService dialogflowService, Guid sessionId, string entityName, IList<GoogleCloudDialogflowV2EntityTypeEntity> entites, string overrideMode)
        {
            var sessionEntityType = new GoogleCloudDialogflowV2SessionEntityType
            {
                Name = $"projects/{_projectId}/agent/sessions/{sessionId}/entityTypes/{entityName}",
                EntityOverrideMode = overrideMode,
                Entities = entites
            };

            var createSessionEntitiesRequest = dialogflowService.Projects.Agent.Sessions.EntityTypes.Create(sessionEntityType, $"projects/{_projectId}/agent/sessions/{sessionId}");

            return createSessionEntitiesRequest;
        }

        public async Task<GoogleCloudDialogflowV2DetectIntentResponse> DetectIntent(string query, Guid sessionId, string[] contexts = null)
        {
            var response = await this.DetectIntent(new BotController.IntentRequest { Query = query, Contexts = contexts }, sessionId);
            return response;
        }

        public async Task<GoogleCloudDialogflowV2DetectIntentResponse> DetectIntent(BotController.IntentRequest request, Guid sessionId)
        {
            // Defaults the language to "no" and writes it back into the caller's request object.
            request.LanguageCode = request.LanguageCode ?? "no";
            var detectIntentRequest = CreateDetectIntentRequest(_dialogflowService, request.Query, request.LanguageCode, sessionId, request.Contexts);
            var response = await detectIntentRequest.ExecuteAsync();
            return response;
        }

        private ProjectsResource.AgentResource.SessionsResource.DetectIntentRequest CreateDetectIntentRequest(DialogflowService dialogflowService, string queryText, string languageCode, Guid sessionId, string[] contexts)
        {
            var detectIntentRequest = new GoogleCloudDialogflowV2DetectIntentRequest
            {
                QueryInput = new GoogleCloudDialogflowV2QueryInput
                {
                    Text = new GoogleCloudDialogflowV2TextInput
                    {
                        Text = queryText,
                        LanguageCode = languageCode
                    }
                }
            };

            detectIntentRequest.QueryParams = new GoogleCloudDialogflowV2QueryParameters();
            // Dialogflow deletes all existing contexts in the session before this query, so only
            // the contexts passed here are active, and a call with no contexts clears them all.
            detectIntentRequest.QueryParams.ResetContexts = true;

            if (contexts != null && contexts.Length > 0)
            {
                detectIntentRequest.QueryParams.Contexts = new List<GoogleCloudDialogflowV2Context>();
                foreach (var context in contexts)
                {
                    var googleCloudDialogContext = new GoogleCloudDialogflowV2Context
                    {
                        Name = $"projects/{_projectId}/agent/sessions/{sessionId}/contexts/{context}",
                        LifespanCount = 5
                    };
                    detectIntentRequest.QueryParams.Contexts.Add(googleCloudDialogContext);
                }
            }

            var detectIntent = dialogflowService.Projects.Agent.Sessions.DetectIntent(detectIntentRequest, $"projects/{_projectId}/agent/sessions/{sessionId}");
            return detectIntent;
        }

        public void Dispose()
        {
            _dialogflowService.Dispose();
        }

        public async Task DeleteSessionEntity(Guid sessionId)
        {
            var listRequest = _dialogflowService.Projects.Agent.Sessions.EntityTypes.List($"projects/{_projectId}/agent/sessions/{sessionId}");
            var response = await listRequest.ExecuteAsync();

            // No session entity types means there is nothing to delete, so the method returns
            // without sending any delete request.
            if (response.SessionEntityTypes == null || response.SessionEntityTypes.Count == 0) return;

            // Deletions are started together and awaited as a group; WhenAll faults if any one of
            // them fails, but only after all of them have finished.
            var deleteTasks = new List<Task>();
            foreach (var sessionEntityType in response.SessionEntityTypes)
            {
                var deleteRequest = _dialogflowService.Projects.Agent.Sessions.EntityTypes.Delete(sessionEntityType.Name);
                deleteTasks.Add(deleteRequest.ExecuteAsync());
            }
            await Task.WhenAll(deleteTasks);
        }

        public async Task DeleteSessionEntity(Guid sessionId, string sessionEntityName)
        {
            // Deletes one named entity type from the session, built from the same path format used
            // when it was created.
            var request = _dialogflowService.Projects.Agent.Sessions.EntityTypes.Delete($"projects/{_projectId}/agent/sessions/{sessionId}/entityTypes/{sessionEntityName}");
            await request.ExecuteAsync();
        }

        public async Task<GoogleProtobufEmpty> DeleteContexts(Guid sessionId)
        {
            // Removes every active context in the session in a single call.
            var request = _dialogflowService.Projects.Agent.Sessions.DeleteContexts($"projects/{_projectId}/agent/sessions/{sessionId}");
            var response = await request.ExecuteAsync();
            return response;
        }

        public DialogFlowSession CreateSession()
        {
            return new DialogFlowSession(this);
        }

        /// <summary>
        /// One conversation scope: every call made through it uses the same session GUID, and
        /// disposing it removes the session's entity types.
        /// </summary>
        public class DialogFlowSession : IDisposable
        {
            private readonly Guid _sessionId;
            private readonly DialogFlowClient _client;

            internal DialogFlowSession(DialogFlowClient client)
            {
                if (client == null) throw new ArgumentNullException(nameof(client));
                // A new random GUID per session keeps entity overrides from different sessions
                // apart.
                _sessionId = Guid.NewGuid();
                _client = client;
            }

            /// <inheritdoc />
            public void Dispose()
            {
                // Cleanup session data
                try
                {
                    // Runs the async deletion on the thread pool and blocks until it finishes,
                    // which avoids resuming on the caller's synchronization context. Any failure
                    // is only logged, so Dispose does not throw.
                    Task.Run(() => _client.DeleteSessionEntity(_sessionId)).GetAwaiter().GetResult();
                }
                catch (Exception e)
                {
                    Log.Warn("Session cleanup failed for " + _sessionId + ": " + e.Message, e);
                }
            }

            public async Task EntityOverride(string name, string value, string[] aliases = null)
            {
                // Replaces the entity type's entries in this session with a single value; aliases
                // may be null.
                var e = CreateSessionEntitiesRequest(name, OverrideMode_Override, value, aliases);
                await _client.CreateSessionEntities(e, _sessionId);
            }

            public async Task EntityOverride(string name, params Entry[] entries)
            {
                var e = CreateSessionEntitiesRequest(name, OverrideMode_Override, entries);
                await _client.CreateSessionEntities(e, _sessionId);
            }

            private BotController.SessionEntitiesRequest CreateSessionEntitiesRequest(string name, string overrideMode, Entry[] entries)
            {
                // Dictionary.Add throws if two entries share the same Value, and ToList throws if
                // an entry's Aliases is null.
                var r = new BotController.SessionEntitiesRequest { Name = name, Entries = new Dictionary<string, List<string>>(entries.Length), OverrideMode = overrideMode };
                foreach (var entry in entries)
                {
                    r.Entries.Add(entry.Value, entry.Aliases.ToList());
                }

                return r;
            }

            private static BotController.SessionEntitiesRequest CreateSessionEntitiesRequest(string name, string overrideMode, string value, string[] aliases)
            {
                // Null aliases become an empty list, which CreateEntities then fills with the
                // value itself as its only synonym.
                var r = new BotController.SessionEntitiesRequest { Name = name, Entries = new Dictionary<string, List<string>>(), OverrideMode = overrideMode };
                var aliasList = new List<string>();
                if (aliases != null)
                    aliasList.AddRange(aliases);
                r.Entries.Add(value, aliasList);

                return r;
            }

            /// <summary>
            /// The contexts are optional; passing none still resets the session's existing
            /// contexts, because ResetContexts is always set.
            /// </summary>
            public async Task<GoogleCloudDialogflowV2DetectIntentResponse> GetIntent(string query, params string[] context)
            {
                var result = await _client.DetectIntent(query, _sessionId, context);
                return result;
            }

            /// <summary>
            /// Same cleanup as Dispose, but awaitable, and any failure reaches the caller instead
            /// of being logged.
            /// </summary>
            public async Task ClearEntities()
            {
                await _client.DeleteSessionEntity(_sessionId);
            }

            /// <summary>
            /// One entity value with its aliases; an empty Aliases array makes the value its own
            /// synonym.
            /// </summary>
            public class Entry
            {
                public string Value;
                public string[] Aliases;
            }
        }
    }
}
