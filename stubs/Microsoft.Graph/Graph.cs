// Stand-in for Microsoft.Graph 4.x: the client, request builders and entities that the mail
// action (sendMail with attachments) and the Azure AD prefill (a user and the user's manager)
// call. Requests go to the Graph v1.0 REST API with HttpClient; the authentication provider
// sets the bearer token on each request, as in the real SDK.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Microsoft.Graph
{
    public interface IAuthenticationProvider
    {
        Task AuthenticateRequestAsync(HttpRequestMessage request);
    }

    public class DelegateAuthenticationProvider : IAuthenticationProvider
    {
        private readonly Func<HttpRequestMessage, Task> authenticateRequestAsyncDelegate;

        public DelegateAuthenticationProvider(Func<HttpRequestMessage, Task> authenticateRequestAsyncDelegate)
        {
            this.authenticateRequestAsyncDelegate = authenticateRequestAsyncDelegate;
        }

        public Task AuthenticateRequestAsync(HttpRequestMessage request)
        {
            return authenticateRequestAsyncDelegate(request);
        }
    }

    /// <summary>
    /// Only a message is kept, built in SendAsync from the method, URL, status and body; the SDK's
    /// ServiceException also carries the parsed Error and the StatusCode, which this one lacks.
    /// </summary>
    public class ServiceException : Exception
    {
        public ServiceException(string message) : base(message)
        {
        }
    }

    public class GraphServiceClient
    {
        internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            NullValueHandling = NullValueHandling.Ignore
        };

        private static readonly HttpClient Http = new HttpClient();

        public GraphServiceClient(IAuthenticationProvider authenticationProvider)
            : this("https://graph.microsoft.com/v1.0", authenticationProvider)
        {
        }

        public GraphServiceClient(string baseUrl, IAuthenticationProvider authenticationProvider)
        {
            BaseUrl = baseUrl.TrimEnd('/');
            AuthenticationProvider = authenticationProvider;
        }

        public string BaseUrl { get; }
        public IAuthenticationProvider AuthenticationProvider { get; }

        public UsersCollectionRequestBuilder Users
        {
            get { return new UsersCollectionRequestBuilder(this, BaseUrl + "/users"); }
        }

        internal async Task<JObject> SendAsync(HttpMethod method, string url, object body)
        {
            var request = new HttpRequestMessage(method, url);
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body, Json), Encoding.UTF8, "application/json");
            await AuthenticationProvider.AuthenticateRequestAsync(request).ConfigureAwait(false);
            using (HttpResponseMessage response = await Http.SendAsync(request).ConfigureAwait(false))
            {
                string content = response.Content == null ? "" : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new ServiceException($"Graph {method} {url}: {(int)response.StatusCode} {response.ReasonPhrase} {content}");
                return string.IsNullOrWhiteSpace(content) ? null : JObject.Parse(content);
            }
        }
    }

    public class UsersCollectionRequestBuilder
    {
        private readonly GraphServiceClient client;
        private readonly string url;

        internal UsersCollectionRequestBuilder(GraphServiceClient client, string url)
        {
            this.client = client;
            this.url = url;
        }

        public UserRequestBuilder this[string id]
        {
            get { return new UserRequestBuilder(client, url + "/" + Uri.EscapeDataString(id)); }
        }
    }

    public class UserRequestBuilder
    {
        private readonly GraphServiceClient client;
        private readonly string url;

        internal UserRequestBuilder(GraphServiceClient client, string url)
        {
            this.client = client;
            this.url = url;
        }

        public UserRequest Request()
        {
            return new UserRequest(client, url);
        }

        public DirectoryObjectRequestBuilder Manager
        {
            get { return new DirectoryObjectRequestBuilder(client, url + "/manager"); }
        }

        public UserSendMailRequestBuilder SendMail(Message message, bool? saveToSentItems)
        {
            return new UserSendMailRequestBuilder(client, url + "/sendMail", message, saveToSentItems);
        }
    }

    public class UserRequest
    {
        private readonly GraphServiceClient client;
        private readonly string url;
        private string select;

        internal UserRequest(GraphServiceClient client, string url)
        {
            this.client = client;
            this.url = url;
        }

        public UserRequest Select(string value)
        {
            select = value;
            return this;
        }

        public async Task<User> GetAsync()
        {
            JObject json = await client.SendAsync(HttpMethod.Get, select == null ? url : url + "?$select=" + Uri.EscapeDataString(select), null).ConfigureAwait(false);
            return json.ToObject<User>(JsonSerializer.Create(GraphServiceClient.Json));
        }
    }

    public class DirectoryObjectRequestBuilder
    {
        private readonly GraphServiceClient client;
        private readonly string url;

        internal DirectoryObjectRequestBuilder(GraphServiceClient client, string url)
        {
            this.client = client;
            this.url = url;
        }

        public DirectoryObjectRequest Request()
        {
            return new DirectoryObjectRequest(client, url);
        }
    }

    public class DirectoryObjectRequest
    {
        private readonly GraphServiceClient client;
        private readonly string url;

        internal DirectoryObjectRequest(GraphServiceClient client, string url)
        {
            this.client = client;
            this.url = url;
        }

        /// <summary>A user comes back as User; any other directory object as DirectoryObject.</summary>
        public async Task<DirectoryObject> GetAsync()
        {
            JObject json = await client.SendAsync(HttpMethod.Get, url, null).ConfigureAwait(false);
            var serializer = JsonSerializer.Create(GraphServiceClient.Json);
            // Only a user is recognised by its @odata.type; a group, contact or any other type
            // comes back as a bare DirectoryObject, where the SDK builds the derived type that the
            // @odata.type names.
            return (string)json["@odata.type"] == "#microsoft.graph.user" ? json.ToObject<User>(serializer) : json.ToObject<DirectoryObject>(serializer);
        }
    }

    public class UserSendMailRequestBuilder
    {
        private readonly GraphServiceClient client;
        private readonly string url;
        private readonly Message message;
        private readonly bool? saveToSentItems;

        internal UserSendMailRequestBuilder(GraphServiceClient client, string url, Message message, bool? saveToSentItems)
        {
            this.client = client;
            this.url = url;
            this.message = message;
            this.saveToSentItems = saveToSentItems;
        }

        public UserSendMailRequest Request()
        {
            return new UserSendMailRequest(client, url, message, saveToSentItems);
        }
    }

    public class UserSendMailRequest
    {
        private readonly GraphServiceClient client;
        private readonly string url;
        private readonly Message message;
        private readonly bool? saveToSentItems;

        internal UserSendMailRequest(GraphServiceClient client, string url, Message message, bool? saveToSentItems)
        {
            this.client = client;
            this.url = url;
            this.message = message;
            this.saveToSentItems = saveToSentItems;
        }

        public Task PostAsync()
        {
            return client.SendAsync(HttpMethod.Post, url, new { message, saveToSentItems });
        }
    }

    public class DirectoryObject
    {
        public string Id { get; set; }
    }

    public class User : DirectoryObject
    {
        public string DisplayName { get; set; }
        public string Mail { get; set; }
        public string Department { get; set; }
        public string EmployeeId { get; set; }
        public string JobTitle { get; set; }
        public string CompanyName { get; set; }
        public string MobilePhone { get; set; }
        public string GivenName { get; set; }
        public string Surname { get; set; }
        public string OnPremisesSamAccountName { get; set; }
    }

    public enum BodyType
    {
        Text,
        Html
    }

    public class ItemBody
    {
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter), true)]
        public BodyType? ContentType { get; set; }
        public string Content { get; set; }
    }

    public class EmailAddress
    {
        public string Address { get; set; }
        public string Name { get; set; }
    }

    public class Recipient
    {
        public EmailAddress EmailAddress { get; set; }
    }

    public class Attachment
    {
        [JsonProperty("@odata.type")]
        public string ODataType { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
    }

    /// <summary>
    /// The SDK's FileAttachment sets its OData type in its constructor; this one leaves ODataType
    /// null, and null values are left out of the JSON, so the type is sent only if the caller sets
    /// it.
    /// </summary>
    public class FileAttachment : Attachment
    {
        public byte[] ContentBytes { get; set; }
    }

    public interface IMessageAttachmentsCollectionPage : IList<Attachment>
    {
    }

    public class MessageAttachmentsCollectionPage : List<Attachment>, IMessageAttachmentsCollectionPage
    {
    }

    public class Message
    {
        public string Subject { get; set; }
        public ItemBody Body { get; set; }
        public IEnumerable<Recipient> ToRecipients { get; set; }
        public IMessageAttachmentsCollectionPage Attachments { get; set; }
    }
}
