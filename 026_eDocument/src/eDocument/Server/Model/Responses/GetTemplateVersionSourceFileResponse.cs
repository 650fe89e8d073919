/*
 * Returns a template version's source as bytes and as JSON; unlike the other replies, it does not
 * derive from Response.
 */
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [DataContract()]
    public class GetTemplateVersionSourceFileResponse
    {
        [DataMember()]
        public byte[] Binary { get; set; }
        [DataMember()]
        public string Json { get; set; }
    }


}
