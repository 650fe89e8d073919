/*
 * Request carrying the old and the new SubmitUser for moving instance ownership between them.
 */
using System;
using eDocument.Model;
using eDocument.Server.BLL.Indexing;

namespace eDocument.Server.Model.Requests
{
    public class ChangeInstanceOwnerRequest : Request
    {
        public SubmitUser OldUser { get; set; }
        public SubmitUser NewUser { get; set; }
    }
}
