namespace eDocument.Server.BLL.Processing.ResponseItems
{
    /// <summary>
    /// A record for the Agresso ERP system, which XmlElementRepresentableResponseItemDecorator
    /// writes as AGRESSORECORD. No integration in this tree makes one.
    /// </summary>
    internal abstract class AgressoResponseItem
    {
    }
}
