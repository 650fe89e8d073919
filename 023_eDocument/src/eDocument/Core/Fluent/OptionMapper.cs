/*
 * Turns the selected options of a check box list into one new destination object per option.
 * ForMember registers pairings of a destination property with a function that reads a string from
 * an option. Execute applies every registered pairing to each new object. Execute returns an empty
 * list when the list or its parent is hidden, when the list is off the selected path, or when
 * nothing is selected.
 */
using System;
using System.Collections.Generic;
using eDocument.Controls;
using eDocument.Core.Model;

namespace eDocument.Core.Fluent
{
    public class OptionMapper<TDestination> : Mapper<TDestination> where TDestination : class, new()
    {
        private readonly CheckBoxList _checkBoxList;
        /// <summary>
        /// Applied in registration order, so a later mapping to the same property overwrites an
        /// earlier one.
        /// </summary>
        private readonly List<Mapping> _mappings;

        public OptionMapper(CheckBoxList checkBoxList)
        {
            _checkBoxList = checkBoxList;
            _mappings = new List<Mapping>();
        }

        public IEnumerable<TDestination> Execute(ICoreModel model)
        {
            List<TDestination> result = new List<TDestination>();

            if (!_checkBoxList.EvaluateVisible(model))
                return result;

            // The parent's visibility is checked only when a parent exists.
            if (_checkBoxList.Parent != null && !_checkBoxList.Parent.EvaluateVisible(model))
                return result;

            if (!_checkBoxList.IsInSelectedPath(model))
                return result;

            var options = _checkBoxList.GetSelectedOptions(model);

            if (options == null || options.Length == 0)
                return result;

            foreach (var option in options)
            {
                var destination = new TDestination();

                foreach (var mapping in _mappings)
                {
                    mapping.Execute(destination, option);
                }

                result.Add(destination);

                // The object is already in the result list when the base mapping runs on it.
                base.Execute(model, destination);
            }

            return result;
        }

        /// <summary>
        /// Returns this instance so that calls can be chained.
        /// </summary>
        public OptionMapper<TDestination> ForMember<TPropertyType>(System.Linq.Expressions.Expression<Func<TDestination, TPropertyType>> destinationMember, Func<IFieldOption, string> option)
        {
            if (destinationMember == null)
                throw new ArgumentNullException(nameof(destinationMember));

            if (option == null)
                throw new ArgumentNullException(nameof(option));

            _mappings.Add(new Mapping
            {
                GetValue = option,
                Property = FindProperty(destinationMember)
            });

            return this;
        }

        private class Mapping
        {
            public Func<IFieldOption, string> GetValue { get; set; }
            public System.Reflection.PropertyInfo Property { get; set; }

            public void Execute(TDestination destination, IFieldOption option)
            {
                // The value is set by reflection, so the property must accept a string or SetValue
                // throws.
                Property.SetValue(destination, GetValue(option), null);
            }
        }

    }
}
