using System;
using System.Linq;

using eDocument.Controls;
using eDocument.Controls.FieldRelations;

namespace eDocument.Core.Fluent
{
    /// <summary>
    /// Primary builder for integration prefills.
    /// </summary>
    public sealed class FieldRelationPrefillBuilder
    {
        private readonly FieldRelation _fieldRelation;

        internal FieldRelationPrefillBuilder(FieldRelation fieldRelation)
        {
            _fieldRelation = fieldRelation ?? throw new ArgumentNullException(nameof(fieldRelation));
        }

        /// <summary>
        /// Assigns the provided field control as the "Key field".
        /// </summary>
        /// <param name="choiceControl">The choice control to "spouce" the key field.</param>
        /// <returns>Instance of <see cref="FieldRelationPrefillBuilder"/>.</returns>
        public FieldRelationPrefillBuilder KeyField(IChoiceControl choiceControl)
        {
            if (choiceControl == null)
                throw new ArgumentNullException(nameof(choiceControl));

            // A key field can be set only once; the relation is registered with the form or page
            // at that time.
            if (_fieldRelation.KeyField != null)
                throw new InvalidOperationException("KeyField already set to: " + _fieldRelation.KeyField.Field.Caption);

            var choiceField = (Field) choiceControl;
            _fieldRelation.KeyField = new KeyField(choiceField);

            // The global switch decides whether the relation is stored on the document or on the
            // key field's page.
            if (Prefill.AddPrefillsToForm)
                choiceField.ParentEDocument.AddFieldRelation(_fieldRelation);
            else
                choiceField.Parent.AddField(_fieldRelation);

            // The back reference lets the choice field find its relation.
            choiceField.FieldRelation = _fieldRelation;

            return this;
        }

        /// <summary>
        /// Assigns a field as a "Dependent value", this will cause this executable to execute when the dependent field contains a "key value"
        /// matching a predefined set of key/value pairs.
        /// </summary>
        /// <param name="field">The field to use as a dependent field.</param>
        /// <returns>Instance of <see cref="FieldRelationPrefillBuilder"/>.</returns>
        /// <exception cref="InvalidOperationException">Thrown if <see cref="KeyField"/> hasn't been configured.</exception>
        /// <exception cref="ArgumentException">Thrown if the field name of the dependent field isn't set or has an empty value.</exception>
        public FieldRelationPrefillBuilder DependentField(InputField field)
        {
            if (field == null)
                throw new ArgumentNullException(nameof(field));

            if (_fieldRelation.KeyField == null)
                throw new InvalidOperationException("No KeyField set, please invoke KeyField() before registering dependent values.");

            // Dependent values are matched by field name, so a dependent field needs a non-empty
            // name unique within the relation.
            if (string.IsNullOrWhiteSpace(field.Name))
                throw new ArgumentException("Field must have a name for the fieldRelation to work.");

            if (_fieldRelation.DependentFields == null)
                _fieldRelation.DependentFields = new DependentFieldCollection();

            var dependendFields = _fieldRelation.DependentFields.Cast<DependentField>();
            if (dependendFields.Any(d =>
                ((InputField)d.Field).Name == field.Name))
                throw new ArgumentException(
                    "Field must have a UNIQUE name for the fieldRelation to work, field with name " + field.Name +
                    " already added as dependent field.");

            var dependentField = new DependentField(field);
            _fieldRelation.DependentFields.Add(dependentField);

            return this;
        }

        /// <summary>
        /// Registeres values allowed in the <see cref="FieldRelationPrefillBuilder.KeyField"/> / Dependent key-value pairs.
        /// (IE: Union, Job Title)
        /// </summary>
        /// <returns>Instance of <see cref="RegisterFieldRelationValuesBuilder"/></returns>
        /// <exception cref="InvalidOperationException">Thrown if <see cref="KeyField"/> hasn't been configured.</exception>
        public RegisterFieldRelationValuesBuilder RegisterValues()
        {
            // The values builder creates field options for the key field, so it must exist first.
            if (_fieldRelation.KeyField == null)
                throw new InvalidOperationException("No KeyField set, please invoke KeyField() before registering values.");

            return new RegisterFieldRelationValuesBuilder(_fieldRelation);
        }
    }
}
