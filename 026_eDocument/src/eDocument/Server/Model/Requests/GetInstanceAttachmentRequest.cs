/*
 * Instance data request that adds the AttachmentID of the attachment to fetch.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class GetInstanceAttachmentRequest : GetInstanceDataGenericRequest
    {
        public string AttachmentID { get; set; }
    }
}
