/*
 * Abstract callback for a newly created instance: each subclass must implement NewInstanceCreated,
 * which receives the priroRo form, core model and principal in a Context whose values are fixed
 * once constructed.
 */
using System.Security.Principal;
using eDocument.Core.Model;
using eDocument.DOM;

namespace eDocument.Core.Hooks
{
    public abstract class NewInstanceHook
    {
        public class Context
        {
            public priroRo Form { get; }
            public ICoreModel Model { get; }
            public IPrincipal User { get; }

            public Context(priroRo form, ICoreModel model, IPrincipal user)
            {
                this.Form = form;
                this.Model = model;
                this.User = user;
            }
        }

        public abstract void NewInstanceCreated(Context context);
    }
}
