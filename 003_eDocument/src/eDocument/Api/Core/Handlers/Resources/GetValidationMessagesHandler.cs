/*
 * Declares the request and result shapes used when fetching form-validation resource texts, and
 * holds the database factory the handler is constructed with. The request carries the culture, the
 * customer's username, a library and a flag choosing database texts. The result wraps the texts as
 * one JSON object.
 */
namespace eDocument.Api.Core.Handlers.Resources
{
    using System.Linq;
    using Common;
    using eDocument.Model;
    using Newtonsoft.Json.Linq;
    using Server.BLL;

    public sealed class GetValidationMessagesHandler : IApiService
    {
        private readonly IDbFactory _dbFactory;

        public GetValidationMessagesHandler(IDbFactory dbFactory)
        {
            _dbFactory = dbFactory;
        }

        /// <summary>
        /// When requesting validation messages from EDocument Ws
        /// </summary>
        /// <param name="UseDbSystemTexts"> If yes, it should fetch messages from DB</param>
        /// <param name="Culture"> desired culture for the messages</param>
        /// <param name="CustomerUsername"> login username</param>
        /// <param name="Library"> Reference </param>
        public class GetValidationMessagesRequest
        {
            public bool UseDbSystemTexts { get; set; }

            public string Culture { get; set; }

            public string CustomerUsername { get; set; }

            public string Library { get; set; }
        }

        /// <summary>
        /// Resource Key-Value pairs are returned in Json-format. The resource keys related to Form Validations are handled here.
        /// </summary>
        /// <param name="Json"> The Json of Resource Keys-Values</param>
        public class GetValidationMessagesResult
        {
            /// <summary>
            /// The internal constructor and setter let only this assembly create and fill a result,
            /// so code outside it receives the result read-only.
            /// </summary>
            internal GetValidationMessagesResult()
            {
            }

            public JObject Json { get; internal set; }
        }
    }
}
