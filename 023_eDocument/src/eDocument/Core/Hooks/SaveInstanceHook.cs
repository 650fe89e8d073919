/*
 * Overridable no-op PreSave and PostSave steps for saving an instance; Context carries the
 * instance, an IsNewInstance flag, the core model, the priroRo document and the consumer in the
 * Customer property.
 */
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core.Hooks
{
    public class SaveInstanceHook
    {
        public class Context
        {
            public IInstance Instance { get; set; }
            public bool IsNewInstance { get; set; }
            public ICoreModel Model { get; set; }
            public priroRo Document { get; set; }
            public IConsumer Customer { get; set; }
        }

        public virtual void PreSave(Context context)
        {
            // NOP
        }

        public virtual void PostSave(Context context)
        {
            // NOP
        }
    }
}
