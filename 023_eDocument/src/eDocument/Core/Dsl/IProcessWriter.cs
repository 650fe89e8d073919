/*
 * Receives process, action, item and property writes in call order and exposes the Process they
 * build.
 */
using eDocument.Core.Actions;
using eDocument.Core.Fluent;

namespace eDocument.Core.Dsl
{
    public interface IProcessWriter
    {
        void WriteProcess(string name);
        void WriteAction(string name);
        void WriteItem(string name);
        void WriteProperty(string name, string value);
        Process Process { get; }
    }
}
