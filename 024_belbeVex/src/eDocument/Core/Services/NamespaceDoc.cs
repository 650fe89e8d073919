/*
 * Declares an internal sealed class with only an empty constructor, holding no state or behavior.
 */
namespace eDocument.Core.Services
{
    internal sealed class NamespaceDoc
    {
        #region Constructor

        public NamespaceDoc()
        {
        }

        #endregion Constructor
    }
}
