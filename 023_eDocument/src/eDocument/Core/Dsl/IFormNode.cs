/*
 * Lets a form element emit itself into an IFormWriter.
 */
namespace eDocument.Core.Dsl
{
    interface IFormNode
    {
        void BeginWrite(IFormWriter writer);
    }
}
