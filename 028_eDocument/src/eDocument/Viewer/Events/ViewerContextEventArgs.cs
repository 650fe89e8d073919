/*
 * Event arguments that carry a viewer context to handlers; the Obsolete attribute's true flag
 * makes code that uses this type fail to compile.
 */
using System;

namespace eDocument.Viewer.Events
{
    [Serializable]
    [Obsolete("Replaced by SubmittingEventArgs.", true)]
    public class ViewerContextEventArgs : EventArgs
    {
        private Model.Context.ViewerContext _context;
        public Model.Context.ViewerContext Context
        {
            get { return this._context; }
        }

        internal ViewerContextEventArgs(Model.Context.ViewerContext context)
        {
            // Rejecting null here lets handlers read Context without a null check.
            if (context == null)
                throw new ArgumentNullException("context");

            this._context = context;
        }
    }
}
