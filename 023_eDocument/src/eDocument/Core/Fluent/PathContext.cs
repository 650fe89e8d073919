/*
 * Marks the option that owns the current path as selected on the current choice, using the
 * builder's model. The model must be set before Select, otherwise it throws.
 */
namespace eDocument.Core.Fluent
{
    using eDocument.Controls;
    using System;

    public class PathContext : PageContext, IPathContext, IPageContext, IFormContext 
    {

        internal PathContext(FormBuilder builder) : base(builder)
        {
        }

        public IPathContext Select()
        {
            if (Builder.Model == null)
                throw new InvalidOperationException("Model is not set. Must set model before selecting option.");
            Builder.CurrentChoice.SetSelected(Builder.CurrentPath.ParentOption, Builder.Model);
            return new PathContext(this.Builder);
        }
    }
}
