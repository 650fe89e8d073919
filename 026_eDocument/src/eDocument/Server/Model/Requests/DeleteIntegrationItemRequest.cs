/*
 * Carries integration items to delete; it neither derives from Request nor validates itself.
 */
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model.Requests
{
    public sealed class DeleteIntegrationItemRequest
    {
        public global::eDocument.Controls.FieldRelations.IntegrationItem[] IntegrationItem { get; set; }
    }
}
