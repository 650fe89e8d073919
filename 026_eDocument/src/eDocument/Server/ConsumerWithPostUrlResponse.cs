/*
 * Reports consumers split into success and failure lists, each entry holding a consumer's
 * identity, post URL, version, status, message and request limits.
 */
namespace eDocument.Server
{
    using System.Collections.Generic;
    public class ConsumerWithPostUrlResponse
    {
        public List<ConsumerWithPostUrl> Success{ get; set; }
        public List<ConsumerWithPostUrl> Failures { get; set; }
        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them at once.
        /// </summary>
        public ConsumerWithPostUrlResponse()
        {
            Success = new List<ConsumerWithPostUrl>();
            Failures = new List<ConsumerWithPostUrl>();
        }
    }

    public class ConsumerWithPostUrl
    {
        public System.Guid ConsumerID { get; set; }
        public string Username { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string CurrentVersion { get; set; }

        public bool Status { get; set; }

        public string Message { get; set; }

        public System.DateTime? LastUpdate { get; set; }

        /// <summary>
        /// Kept as strings, so the limits are passed along as given and never parsed.
        /// </summary>
        public string MaxRequestLength { get; set; }
        public string ExecutionTimeout { get; set; }
    }
}
