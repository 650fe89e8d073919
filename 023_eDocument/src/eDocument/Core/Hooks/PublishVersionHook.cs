/*
 * Overridable no-op steps around publishing a version, whose settable Context carries the priroRo
 * document and its template. A subclass overrides only the step it needs.
 */
using eDocument.Core.Actions;
using eDocument.DOM;

namespace eDocument.Core.Hooks
{
    public class PublishVersionHook
    {
        public class Context
        {
            public priroRo Document { get; set; }
            public ITemplate Template { get; set; }
        }

        public virtual void PrePublish(Context context)
        {
            // NOP
        }

        public virtual void PostPublish(Context context)
        {
            // NOP
        }
    }
}
