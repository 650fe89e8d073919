using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model.Requests
{
    public sealed class DeleteIntegrationItemRequest
    {
        public IntegrationItem[] IntegrationItem { get; set; }
    }
}
