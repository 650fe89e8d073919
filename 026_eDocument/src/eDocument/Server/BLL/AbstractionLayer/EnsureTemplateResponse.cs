/*
 * Returns the template version that is current after the ensure step.
 */
using System;
using eDocument.Server.Model.Responses;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class EnsureTemplateResponse : Response
    {
        public Guid VersionId { get; set; }
    }
}
