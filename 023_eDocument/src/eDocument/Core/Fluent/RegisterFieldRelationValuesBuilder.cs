using System;
using System.Collections.Generic;
using System.Linq;

using eDocument.Controls;
using eDocument.Controls.FieldRelations;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// DSL for registering KeyField / Dependent values.
    /// </summary>
    public class RegisterFieldRelationValuesBuilder
    {
        private readonly FieldRelation _fieldRelation;
        private IntegrationItem _currentItem;

        internal RegisterFieldRelationValuesBuilder(FieldRelation fieldRelation)
        {
            _fieldRelation = fieldRelation ?? throw new ArgumentNullException(nameof(fieldRelation));
            // Key values refer to the relation by name, so a unique name is generated when none is
            // set.
            if (string.IsNullOrWhiteSpace(_fieldRelation.Name))
                _fieldRelation.Name = string.Format("fieldRelationName-{0}", Guid.NewGuid());
        }

        /// <summary>
        /// Registeres an allowed "Key" value.
        /// </summary>
        /// <param name="caption">The caption of the field option to match for key field.</param>
        /// <param name="value">The database row/guid of the field option (<see cref="FieldOption.OuterGuid"/>).</param>
        /// <returns>Instance of <see cref="RegisterFieldRelationValuesBuilder"/>.</returns>
        public RegisterFieldRelationValuesBuilder KeyValue(string caption, string value)
        {
            return KeyValue(caption, value, out _);
        }

        /// <summary>
        /// Registeres an allowed "Key" value.
        /// </summary>
        /// <param name="caption">The caption of the field option to match for key field.</param>
        /// <param name="value">The database row/guid of the field option (<see cref="FieldOption.OuterGuid"/>).</param>
        /// <param name="fieldOption">The <see cref="FieldOption"/> being created.</param>
        /// <returns>Instance of <see cref="RegisterFieldRelationValuesBuilder"/>.</returns>
        public RegisterFieldRelationValuesBuilder KeyValue(string caption, string value, out FieldOption fieldOption)
        {
            if (caption == null) throw new ArgumentNullException(nameof(caption));
            if (value == null) throw new ArgumentNullException(nameof(value));

            // The relation id stays empty; key values and their dependent values are linked only
            // through the new KeyValueID and the relation name.
            var keyValue = new FieldRelation.KeyValue {
                FieldCaption = caption,
                FieldRelationID = Guid.Empty,
                FieldRelationName = _fieldRelation.Name,
                KeyValueID = Guid.NewGuid(),
                FieldValue = value
            };

            _currentItem = new IntegrationItem {
                Source = IntegrationItemSource.UserInput,
                KeyValue = keyValue,
                DependentValue = Array.Empty<FieldRelation.DependentValue>()
            };

            if (_fieldRelation.IntegrationItems == null)
                _fieldRelation.IntegrationItems = new List<IntegrationItem>();

            _fieldRelation.IntegrationItems.Add(_currentItem);

            // The option is created against the key field, with the value used both as option
            // value and as outer id.
            fieldOption = new FieldOption(value, caption, (IChoiceControl)_fieldRelation.KeyField.Field);
            fieldOption.OuterGuid = value;

            return this;
        }

        /// <summary>
        /// Registers a value for the provided dependent field.
        /// </summary>
        /// <param name="field">The dependent field (<see cref="InputField.Name"/> is used to match on the dependent value target) to register a dependency for.</param>
        /// <param name="value">The value to set-</param>
        /// <returns>Instance of <see cref="RegisterFieldRelationValuesBuilder"/>.</returns>
        /// <exception cref="ArgumentException" />
        /// <exception cref="ArgumentNullException" />
        public RegisterFieldRelationValuesBuilder DependentValue(InputField field, string value)
        {
            if (field == null) throw new ArgumentNullException(nameof(field));
            if (value == null) throw new ArgumentNullException(nameof(value));

            // Dependent values always attach to the most recent KeyValue call.
            if (_currentItem == null)
                throw new InvalidOperationException("Please invoke KeyValue() before DependentValue().");

            var dependendFields = _fieldRelation.DependentFields?.Cast<DependentField>();
            // The field must be registered by reference through DependentField, not just by a
            // matching name.
            if (_fieldRelation.DependentFields == null ||
                !dependendFields.Any(
                    d => d.Field == field)
                )
                    throw new ArgumentException("FieldRelation " + _fieldRelation.Name +
                                                " does no contain dependent field " + field.Name);

            // The array is copied and replaced for each value, so N values cost N copies; fine for
            // short lists.
            var dependentValues = new List<FieldRelation.DependentValue>(_currentItem.DependentValue);
            dependentValues.Add(new FieldRelation.DependentValue {
                KeyValueID = _currentItem.KeyValue.KeyValueID,
                DependentValueID = Guid.NewGuid(),
                FieldName = field.Name,
                FieldValue = value
            });

            _currentItem.DependentValue = dependentValues.ToArray();

            return this;
        }
    }
}
