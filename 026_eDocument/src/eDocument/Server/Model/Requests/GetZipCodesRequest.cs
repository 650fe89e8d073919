using System.Linq;

namespace eDocument.Server.Model.Requests
{
    /// <summary>
    /// No Validate override, so both fields may arrive null and only the base checks apply.
    /// </summary>
    public sealed class GetZipCodesRequest : ViewerRequest
    {
        // summary: [Optiona] Lookup a single ZipCode. Must be accompanied by KommuneNr which is the city.
        public string ZipCode { get; set; }

        // summary: [Optiona] Lookup every ZipCode in a city.
        public string KommuneNr { get; set; }
    }
}
