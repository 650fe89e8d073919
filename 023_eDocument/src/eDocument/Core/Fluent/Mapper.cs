using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using eDocument.Controls;
using eDocument.Core.Model;
using Field = eDocument.Controls.Field;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Maps values of a filled form (the document model) onto the properties of a destination
    /// object: each mapping reads a field's value, or computes one, and sets a destination property.
    /// </summary>
    /// <typeparam name="TDestination">Type of destination objects.</typeparam>
    public abstract class Mapper<TDestination> where TDestination : class, new()
    {
        private readonly List<Action<ICoreModel, IFieldIdentificator, TDestination>> _mappings =
            new List<Action<ICoreModel, IFieldIdentificator, TDestination>>();

        /// <summary>
        /// Maps the value of a field to a destination property.
        /// </summary>
        public Mapper<TDestination> ForMember<TPropertyType>(Field field, Expression<Func<TDestination, TPropertyType>> destinationMember)
        {
            return AddMapping(field, destinationMember, null, true, default(TPropertyType));
        }

        /// <summary>
        /// Adds a mapping. The value is function(model, container) when a function is given, else
        /// the field's value, read inside the row container when inner is true; null or an empty
        /// value gives defaultValue.
        /// </summary>
        protected virtual Mapper<TDestination> AddMapping<TPropertyType>(Field field, Expression<Func<TDestination, TPropertyType>> destinationMember, Func<ICoreModel, IFieldIdentificator, object> function, bool inner, object defaultValue)
        {
            if (destinationMember == null)
                throw new ArgumentNullException("destinationMember");
            var property = FindProperty(destinationMember);
            _mappings.Add((model, container, destination) =>
            {
                var scope = inner ? container : null;
                object value = function != null ? function(model, scope) : field?.GetStringValue(model, scope);
                if (value == null || value is string && ((string)value).Length == 0)
                    value = defaultValue;
                property.SetValue(destination, Convert(value, property.PropertyType), null);
            });
            return this;
        }

        /// <summary>
        /// Runs the mappings on a destination object, for the form itself.
        /// </summary>
        protected TDestination Execute(ICoreModel model, TDestination destination)
        {
            return Execute(model, destination, null);
        }

        /// <summary>
        /// Runs the mappings on a destination object, for one row (container) of a grid or panel.
        /// </summary>
        protected TDestination Execute(ICoreModel model, TDestination destination, IFieldIdentificator container)
        {
            foreach (var mapping in _mappings)
                mapping(model, container, destination);
            return destination;
        }

        /// <summary>
        /// The property a member expression such as x => x.Name names; a boxing conversion around
        /// it (x => (object)x.Id) is looked through.
        /// </summary>
        public static PropertyInfo FindProperty<TPropertyType>(Expression<Func<TDestination, TPropertyType>> expression)
        {
            Expression body = expression.Body;
            while (body is UnaryExpression && (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked))
                body = ((UnaryExpression)body).Operand;
            var member = body as MemberExpression;
            var property = member == null ? null : member.Member as PropertyInfo;
            if (property == null)
                throw new ArgumentException("The expression does not name a property: " + expression, "expression");
            return property;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
                return value;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            var converter = TypeDescriptor.GetConverter(target);
            if (value is string && converter.CanConvertFrom(typeof(string)))
                return converter.ConvertFromInvariantString((string)value);
            return System.Convert.ChangeType(value, target, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
