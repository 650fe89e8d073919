/*
 * Extension point around deleting an instance: a subclass overrides PreDelete, PostDelete or both,
 * and gets the instance, core model and priroRo document through Context, while the base bodies do
 * nothing.
 */
using eDocument.Core.Actions;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core.Hooks
{
    public class DeleteInstanceHook
    {
        public class Context
        {
            public IInstance Instance { get; set; }
            public ICoreModel Model { get; set; }
            public priroRo Document { get; set; }
        }

        public virtual void PreDelete(Context context)
        {
            // NOP
        }

        public virtual void PostDelete(Context context)
        {
            // NOP
        }
    }
}
