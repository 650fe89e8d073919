using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model.Requests
{
    public sealed class UpdateIntegrationItemRequest
    {
        public IntegrationItem[] IntegrationItem { get; set; }
    }
}
