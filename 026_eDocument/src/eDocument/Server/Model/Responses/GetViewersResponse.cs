/*
 * Lists the available viewers, each with its Guid, name and URL, plus an AdditionalModules string
 * that is passed through unparsed.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [DataContract(Namespace = "http://www.belbeVex.example/belbeVexService", Name = "Response.GetViewers")]
    public sealed class GetViewersResponse : Response
    {
        [DataMember()]
        public string AdditionalModules { get; set; }

        [DataMember()]
        public Viewer[] Viewers { get; set; }
    }

    /// <summary>
    /// No namespace is set here, so the contract takes the default namespace built from its CLR
    /// namespace.
    /// </summary>
    [DataContract()]
    public class Viewer
    {
        [DataMember()]
        public string Url { get; set; }

        [DataMember()]
        public string Name { get; set; }

        [DataMember()]
        public Guid Id { get; set; }
    }
}
