/*
 * Holds the inputs for an authorization check: the submitting and resuming user strings, the form
 * and its model, the current endpoint and status, and the resuming API user.
 */
using eDocument.DOM;

namespace eDocument.Core
{
    public class AuthorizeRequest
    {
        public string Submituser { get; set; }
        public string ResumeUser { get; set; }
        public priroRo Form { get; set; }
        public Core.Model.ICoreModel Model { get; set; }

        public string CurrentEndpoint { get; set; }
        public string CurrentStatus { get; set; }
        public Core.Web.ApiUser ResumeApiUser { get; set; }
    }
}
