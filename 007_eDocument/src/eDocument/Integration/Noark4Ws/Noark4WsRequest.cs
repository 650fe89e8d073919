/*
 * Base for Noark4 web service requests, holding credentials, endpoint and timeout; subclasses can
 * extend the virtual Log and Validate, and this base Log writes only Url and Username at debug
 * level.
 */
namespace eDocument.Integration.Noark4Ws {
    using global::Common.Logging;

    public abstract class Noark4WsRequest {
        private static ILog log = LogManager.GetLogger(typeof(Noark4WsRequest).FullName);

        public string Username { get; set; }
        public string Password { get; set; }
        public string Url { get; set; }
        public int Timeout { get; set; }

        internal virtual void Log() {
            log.Debug("Url = " + this.Url);
            log.Debug("Username = " + this.Username);
        }

        /// <summary>
        /// Only Username and Url are checked here, so an empty Password or a zero Timeout passes
        /// this base check.
        /// </summary>
        internal virtual void Validate() {
            if (string.IsNullOrEmpty (this.Username)) {
                throw new System.ArgumentException ("Noark4WsRequest.Username cannot be null or empty.");
            }
            if (string.IsNullOrEmpty (this.Url)) {
                throw new System.ArgumentException ("Noark4WsRequest.Url cannot be null or empty.");
            }
        }
    }
}
