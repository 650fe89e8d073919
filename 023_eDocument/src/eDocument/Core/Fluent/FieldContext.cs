/*
 * Fluent steps that act on the field the shared FormBuilder currently holds, seen as T. If that
 * field is not a T, the as-cast yields null, and Validate and the Properties callbacks receive
 * null.
 */
namespace eDocument.Core.Fluent
{
    using eDocument.Controls;
    using global::System;

    public class FieldContext<T> : PageContext, IFieldContext<T>, IPageContext, IFormContext where T : class
    {
        internal FieldContext(FormBuilder builder) : base(builder)
        {
        }

        public T Validate => Builder.CurrentField as T;

        public IFieldContext<T> WithPrevious()
        {
            // The flag is set on the builder's current field, so it applies to whichever field was
            // added last.
            Builder.CurrentField.WithPrevious = true;
            return new FieldContext<T>(Builder);
        }
        public IFieldContext<T> EndPanel()
        {
            Builder.EndPanel();
            return this;
        }
        public IFieldContext<T> Properties(
            Action<T> properties
        )
        {
            if (properties == null)
                throw new ArgumentNullException("properties");
            properties(Builder.CurrentField as T);
            return this;
        }

        public IFieldContext<T> Properties(
            string propertyLayer,
            Action<T> properties
        )
        {
            if (properties == null)
                throw new ArgumentNullException("properties");
            // The layer name is set on the builder's layer manager only while the callback runs.
            // It is cleared to null afterwards, so the next call starts with no current layer.
            Builder.PropertyLayerManager.CurrentLayer = propertyLayer;
            properties(Builder.CurrentField as T);
            Builder.PropertyLayerManager.CurrentLayer = null;
            return this;
        }



    }
}
