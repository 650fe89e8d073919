/*
 * Declares an empty internal sealed class in the eDocument.Commands namespace.
 */
namespace eDocument.Commands
{
    internal sealed class NamespaceDoc {}
}
