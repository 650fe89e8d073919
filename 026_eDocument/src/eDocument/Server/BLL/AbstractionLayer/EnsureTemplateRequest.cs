/*
 * Carries the form id, the form as serialized binary or as DSL text, and an optional category name
 * for template creation.
 */
using eDocument.Server.Model.Requests;

namespace eDocument.Server.BLL.AbstractionLayer
{
    public class EnsureTemplateRequest : Request
    {
        public string FormId { get; set; }
        public byte[] Form { get; set; }
        /// <summary>The form as DSL text (a .form file), sent instead of Form.</summary>
        public string FormDsl { get; set; }
        public string Category { get; set; }
    }
}
