// Stand-in for Google.Apis.Dialogflow.v2: the service with the session calls the bot makes (detect intent, session
// entity types, contexts) as Dialogflow v2 REST requests on Google.Apis' request machinery, and their JSON bodies.
// The service's address is the initializer's BaseUri, else the setting Google.Apis.Dialogflow.v2.BaseUri, else
// Dialogflow's own.
using System.Collections.Generic;
using System.Configuration;
using Google.Apis.Discovery;
using Google.Apis.Dialogflow.v2.Data;
using Google.Apis.Requests;
using Google.Apis.Services;
using Google.Apis.Util;

namespace Google.Apis.Dialogflow.v2
{
    /// <summary>
    /// Each call on the chain Projects.Agent.Sessions builds a request object that Google.Apis
    /// executes. The request registers its path parameter with the pattern given for it, fills
    /// RestPath's placeholder from the property named by its RequestParameter attribute, sends
    /// GetBody's object where there is one, and reads the answer into the Data type given as its
    /// type argument. The plus in the placeholder keeps slashes, so the session
    /// projects/p/agent/sessions/s gives v2/projects/p/agent/sessions/s:detectIntent.
    /// </summary>
    public class DialogflowService : BaseClientService
    {
        public DialogflowService(Initializer initializer) : base(initializer)
        {
            Projects = new ProjectsResource(this);
        }

        public override string Name => "dialogflow";
        /// <summary>
        /// The library's generated service uses only BaseUriOverride and then this default; the app
        /// setting between them is this stub's own.
        /// </summary>
        public override string BaseUri => BaseUriOverride ?? ConfigurationManager.AppSettings["Google.Apis.Dialogflow.v2.BaseUri"] ?? "https://dialogflow.googleapis.com/";
        public override string BasePath => "";
        public override IList<string> Features => new string[0];

        public virtual ProjectsResource Projects { get; }

        public class Scope
        {
            public const string Dialogflow = "https://www.googleapis.com/auth/dialogflow";
        }
    }

    public abstract class DialogflowBaseServiceRequest<TResponse> : ClientServiceRequest<TResponse>
    {
        protected DialogflowBaseServiceRequest(IClientService service) : base(service) { }

        protected void AddPathParameter(string name, string pattern)
        {
            RequestParameters.Add(name, new Parameter { Name = name, IsRequired = true, ParameterType = "path", Pattern = pattern });
        }
    }

    public class ProjectsResource
    {
        public ProjectsResource(IClientService service) { Agent = new AgentResource(service); }

        public virtual AgentResource Agent { get; }

        public class AgentResource
        {
            public AgentResource(IClientService service) { Sessions = new SessionsResource(service); }

            public virtual SessionsResource Sessions { get; }

            public class SessionsResource
            {
                private readonly IClientService _service;

                public SessionsResource(IClientService service)
                {
                    _service = service;
                    EntityTypes = new EntityTypesResource(service);
                }

                public virtual EntityTypesResource EntityTypes { get; }

                public virtual DetectIntentRequest DetectIntent(GoogleCloudDialogflowV2DetectIntentRequest body, string session) => new DetectIntentRequest(_service, body, session);

                public virtual DeleteContextsRequest DeleteContexts(string parent) => new DeleteContextsRequest(_service, parent);

                public class DetectIntentRequest : DialogflowBaseServiceRequest<GoogleCloudDialogflowV2DetectIntentResponse>
                {
                    public DetectIntentRequest(IClientService service, GoogleCloudDialogflowV2DetectIntentRequest body, string session) : base(service)
                    {
                        Body = body;
                        Session = session;
                        InitParameters();
                    }

                    [RequestParameter("session", RequestParameterType.Path)]
                    public virtual string Session { get; private set; }

                    private GoogleCloudDialogflowV2DetectIntentRequest Body { get; }
                    protected override object GetBody() => Body;

                    public override string MethodName => "detectIntent";
                    public override string HttpMethod => "POST";
                    public override string RestPath => "v2/{+session}:detectIntent";

                    protected override void InitParameters()
                    {
                        base.InitParameters();
                        AddPathParameter("session", @"^projects/[^/]+/agent/sessions/[^/]+$");
                    }
                }

                public class DeleteContextsRequest : DialogflowBaseServiceRequest<GoogleProtobufEmpty>
                {
                    public DeleteContextsRequest(IClientService service, string parent) : base(service)
                    {
                        Parent = parent;
                        InitParameters();
                    }

                    [RequestParameter("parent", RequestParameterType.Path)]
                    public virtual string Parent { get; private set; }

                    public override string MethodName => "deleteContexts";
                    public override string HttpMethod => "DELETE";
                    public override string RestPath => "v2/{+parent}/contexts";

                    protected override void InitParameters()
                    {
                        base.InitParameters();
                        AddPathParameter("parent", @"^projects/[^/]+/agent/sessions/[^/]+$");
                    }
                }

                public class EntityTypesResource
                {
                    private readonly IClientService _service;

                    public EntityTypesResource(IClientService service) { _service = service; }

                    public virtual ListRequest List(string parent) => new ListRequest(_service, parent);

                    public virtual CreateRequest Create(GoogleCloudDialogflowV2SessionEntityType body, string parent) => new CreateRequest(_service, body, parent);

                    public virtual DeleteRequest Delete(string name) => new DeleteRequest(_service, name);

                    /// <summary>
                    /// The library's list request also takes pageSize and pageToken; without them,
                    /// this one asks only for the first page, and a NextPageToken in the answer
                    /// cannot be passed back.
                    /// </summary>
                    public class ListRequest : DialogflowBaseServiceRequest<GoogleCloudDialogflowV2ListSessionEntityTypesResponse>
                    {
                        public ListRequest(IClientService service, string parent) : base(service)
                        {
                            Parent = parent;
                            InitParameters();
                        }

                        [RequestParameter("parent", RequestParameterType.Path)]
                        public virtual string Parent { get; private set; }

                        public override string MethodName => "list";
                        public override string HttpMethod => "GET";
                        public override string RestPath => "v2/{+parent}/entityTypes";

                        protected override void InitParameters()
                        {
                            base.InitParameters();
                            AddPathParameter("parent", @"^projects/[^/]+/agent/sessions/[^/]+$");
                        }
                    }

                    public class CreateRequest : DialogflowBaseServiceRequest<GoogleCloudDialogflowV2SessionEntityType>
                    {
                        public CreateRequest(IClientService service, GoogleCloudDialogflowV2SessionEntityType body, string parent) : base(service)
                        {
                            Body = body;
                            Parent = parent;
                            InitParameters();
                        }

                        [RequestParameter("parent", RequestParameterType.Path)]
                        public virtual string Parent { get; private set; }

                        private GoogleCloudDialogflowV2SessionEntityType Body { get; }
                        protected override object GetBody() => Body;

                        public override string MethodName => "create";
                        public override string HttpMethod => "POST";
                        public override string RestPath => "v2/{+parent}/entityTypes";

                        protected override void InitParameters()
                        {
                            base.InitParameters();
                            AddPathParameter("parent", @"^projects/[^/]+/agent/sessions/[^/]+$");
                        }
                    }

                    public class DeleteRequest : DialogflowBaseServiceRequest<GoogleProtobufEmpty>
                    {
                        public DeleteRequest(IClientService service, string name) : base(service)
                        {
                            Name = name;
                            InitParameters();
                        }

                        [RequestParameter("name", RequestParameterType.Path)]
                        public virtual string Name { get; private set; }

                        public override string MethodName => "delete";
                        public override string HttpMethod => "DELETE";
                        public override string RestPath => "v2/{+name}";

                        protected override void InitParameters()
                        {
                            base.InitParameters();
                            AddPathParameter("name", @"^projects/[^/]+/agent/sessions/[^/]+/entityTypes/[^/]+$");
                        }
                    }
                }
            }
        }
    }
}
