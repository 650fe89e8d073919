/*
 * Checks that a request to set a template's current version names both the template and the
 * version, but only after the base request checks pass; the first failure found is returned with
 * its message.
 */
using System;
using eDocument.Server.Model;
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class SetCurrentTemplateVersionRequest : Request
    {
        public Guid TemplateId { get; set; }
        public Guid TemplateVersionId { get; set; }

        public override ValidateResult Validate()
        {
            var validateResult = base.Validate();
            // Base failures are returned unchanged, so their message takes precedence over the
            // Guid checks below.
            if (!validateResult)
                return validateResult;

            if (TemplateId == Guid.Empty)
                return new ValidateResult(false, "SetCurrentTemplateVersionRequest.TemplateId cannot be Guid.Empty.");
            
            if (TemplateVersionId == Guid.Empty)
                return new ValidateResult(false, "SetCurrentTemplateVersionRequest.TemplateVersionId cannot be Guid.Empty.");

            return validateResult;
        }
    }
}
