/*
 * Lets a process element emit itself into an IProcessWriter.
 */
namespace eDocument.Core.Dsl
{
    interface IProcessNode
    {
        void Write(IProcessWriter writer);
    }
}
