namespace eDocument.ValnoTec.Schemes
{
    /// <summary>
    /// Marks a class that a register reply is deserialized into (the grunndata root of each scheme).
    /// </summary>
    public interface IXmlDeserializedResult
    {
    }
}
