/*
 * Property descriptor for one item of a FieldOptionCollection, identified by its index. Its name
 * is "#" plus the index, its display name is the item's caption, and its value is the item itself.
 * Reset and set do nothing, so values cannot be changed through it.
 */
using System;
using System.ComponentModel;

namespace eDocument.Controls
{
    public class FieldOptionCollectionPropertyDescriptor : PropertyDescriptor 
    {
        readonly FieldOptionCollection collection = null;
        /// <summary>
        /// The index is fixed at construction. Each query reads whatever item sits at that position
        /// at that moment, and an index past the end makes the indexer throw.
        /// </summary>
        readonly int index = -1;


        public FieldOptionCollectionPropertyDescriptor(FieldOptionCollection coll, int idx) : 
            base("#" + idx.ToString(), null)
        {
            this.collection = coll;
            this.index = idx;
        }

        public override AttributeCollection Attributes 
        {
            get {
                    return new AttributeCollection(null);
            }
        }

        public override bool CanResetValue(Object component) 
        {
            return true;
        }

        public override Type ComponentType 
        {
            get {
                    // Reports the collection's runtime type as the component type.
                    return this.collection.GetType();
            }
        }

        public override string DisplayName 
        {
            get {
                FieldOption field = this.collection[this.index];
                return field.Caption;
            }
        }

        public override string Description 
        {
            get {
                return string.Empty;
            }
        }

        public override Object GetValue(Object component) 
        {
            return this.collection[index];
        }


        public override bool IsReadOnly 
        {
            get {
                return false;
            } 
        }


        public override string Name 
        {
            get {
                return "#" + this.index.ToString();
            }
        }

        public override Type PropertyType 
        {
            get {
                // The property type comes from the item itself, so a FieldOption subclass reports
                // its own type.
                return this.collection[this.index].GetType();
            }
        }

        public override void ResetValue(Object component) 
        {}


        public override bool ShouldSerializeValue(Object component) 
        {
            return true;
        }

        public override void SetValue(Object component, Object value) 
        {}
    }
}
