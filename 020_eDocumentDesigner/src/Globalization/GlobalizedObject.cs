/*
 * Implements ICustomTypeDescriptor by asking TypeDescriptor for this object's default metadata and
 * changing only the property list. Each property is wrapped in GlobalizedPropertyDescriptor. A
 * property grid calls these methods instead of reading the type directly, so subclasses get
 * wrapped properties without any code of their own.
 */
using System;
using System.ComponentModel;
using Globalization;

namespace eDocument.Globalization
{
    /// <summary>
    /// Base of the objects shown in a property grid: it hands the grid its properties wrapped in
    /// GlobalizedPropertyDescriptor, so names and descriptions come from the class's resources when
    /// there are any.
    /// </summary>
    public class GlobalizedObject : ICustomTypeDescriptor
    {
        public AttributeCollection GetAttributes()
        {
            // Passing true here and in the calls below turns off custom type description, so
            // TypeDescriptor reads the type's default metadata instead of calling back into this
            // class without end.
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection baseProps = TypeDescriptor.GetProperties(this, attributes, true);
            // Passing null gives an empty collection to fill; the wrapped properties keep the
            // order of baseProps.
            var globalizedProps = new PropertyDescriptorCollection(null);
            foreach (PropertyDescriptor oProp in baseProps)
                globalizedProps.Add(new GlobalizedPropertyDescriptor(oProp));
            return globalizedProps;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            // The overload without a filter goes through the same wrapping, with null meaning no
            // attribute filter.
            return GetProperties(null);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Every descriptor comes from this object's own type, so this object owns each
            // property.
            return this;
        }
    }
}
