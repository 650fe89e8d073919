/*
 * Base for service requests: carries credentials, a UI culture name and a customer ID, and
 * validates that credentials with a non-empty Username are present.
 */
using Newtonsoft.Json;
using System.Globalization;

namespace eDocument.Server.Model.Requests
{
    public abstract class Request : IRequest, IValidationable
    {
        [JsonIgnore]
        public string RequestID { get; set; }
        public Credentials Credentials { get; set; }
        public string UiCultureString { get; set; }
        [JsonIgnore]
        public CultureInfo UiCultureInfo => !string.IsNullOrEmpty(UiCultureString) ? new CultureInfo(UiCultureString) : CultureInfo.CurrentUICulture;
        public string CustomerId { get; set; }
        public virtual ValidateResult Validate()
        {
            if (Credentials == null)
            {
                return new ValidateResult(false, "Request.Credentials cannot be null");
            }

            if (Credentials.Username == null || Credentials.Username != null && Credentials.Username.Length == 0)
            {
                return new ValidateResult(false, "Request.Credentials.Username must be supplied.");
            }

            return new ValidateResult(true, string.Empty);
        }
    }
}
