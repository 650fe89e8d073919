using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model.Requests
{
    public sealed class CreateIntegrationItemRequest
    {
        public IntegrationItem[] IntegrationItem { get; set; }
    }
}
