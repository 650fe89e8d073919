/*
 * Abstract base for instance replies that share ReferenceNumber; the KnownType entries let either
 * subclass be sent where this base is declared.
 */
using System;
using System.Runtime.Serialization;

namespace eDocument.Server.Model.Responses
{
    [Serializable()]
    [KnownType(typeof(GetInstanceFriendlyPdfResponse))]
    [KnownType(typeof(DeleteInstanceResponse))]
    public abstract class GetInstanceDataResponse : Response
    {
        [DataMember]
        public string ReferenceNumber { get; set; }
    }
}
