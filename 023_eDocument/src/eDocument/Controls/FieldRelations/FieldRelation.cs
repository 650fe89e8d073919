using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using eDocument.Core;
using eDocument.Core.JsonSerializer;
using eDocument.Core.Model;
using eDocument.Core.PrefillExecution;

namespace eDocument.Controls.FieldRelations
{
    /// <summary>
    /// A relation between a choice field (the key field) and dependent fields: each registered key
    /// value carries values for the dependent fields. When the user picks a key value, the relation
    /// runs as an executable and fills the dependent fields with the values registered for it.
    /// Relations may form a hierarchy: a key value can name the key value of a parent relation it
    /// belongs under.
    /// </summary>
    [Serializable]
    public class FieldRelation : Field, INameable, INonVisual, IExecutable, IInputOutput
    {
        /// <summary>
        /// A value the key field offers.
        /// </summary>
        [Serializable]
        public class KeyValue
        {
            public Guid KeyValueID { get; set; }
            public Guid FieldRelationID { get; set; }
            public string FieldRelationName { get; set; }
            /// <summary>The key of the parent relation's value this value belongs under; empty when none.</summary>
            public Guid ParentKeyValueID { get; set; }
            /// <summary>The value stored in the model (the option name).</summary>
            public string FieldValue { get; set; }
            /// <summary>The text shown for the value (the option caption).</summary>
            public string FieldCaption { get; set; }
            public int Sequence { get; set; }
            /// <summary>The first day the value may be picked, in the current culture; empty for no limit.</summary>
            public string StartDate { get; set; }
            /// <summary>The last day the value may be picked, inclusive; empty for no limit.</summary>
            public string EndDate { get; set; }
            public Guid CreatedByConsumerID { get; set; }
            public Guid eDocumentTemplateID { get; set; }
            public Guid SubscriptionID { get; set; }
        }

        /// <summary>
        /// The value one dependent field gets when a key value is picked.
        /// </summary>
        [Serializable]
        public class DependentValue
        {
            public Guid DependentValueID { get; set; }
            public Guid KeyValueID { get; set; }
            /// <summary>The name of the dependent field.</summary>
            public string FieldName { get; set; }
            public string FieldValue { get; set; }
        }

        /// <summary>
        /// A key value as the services hand it out: its caption and its value.
        /// </summary>
        public interface IKeyValue
        {
            string Caption { get; }
            string Value { get; }
        }

        /// <summary>
        /// A dependent value as the services hand it out: the dependent field's name and its value.
        /// </summary>
        public interface IDependentValue
        {
            string Name { get; }
            string Value { get; }
        }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>Whether a value must be picked in the key field.</summary>
        public bool IsRequired { get; set; }

        /// <summary>The field that holds the picked key value.</summary>
        public InputField KeyValueField { get; set; }

        /// <summary>The choice field whose value selects the dependent values.</summary>
        public KeyField KeyField { get; set; }

        /// <summary>The fields filled from the picked key value.</summary>
        public DependentFieldCollection DependentFields { get; set; }

        /// <summary>The key values, each with its dependent values, registered on the form itself.</summary>
        public List<IntegrationItem> IntegrationItems { get; set; }

        /// <summary>The relation one level up in a hierarchy, if any.</summary>
        public FieldRelation ParentFieldRelation { get; set; }

        public override Field Clone()
        {
            var clone = new FieldRelation();
            CopyTo(clone);
            return clone;
        }

        public override void CopyTo(Field to)
        {
            base.CopyTo(to);
            var relation = (FieldRelation)to;
            relation.Name = Name;
            relation.KeyField = KeyField;
            relation.DependentFields = DependentFields;
            relation.IntegrationItems = IntegrationItems;
            relation.ParentFieldRelation = ParentFieldRelation;
        }

        #region IExecutable

        public ICollection<Field> Input
        {
            get { return KeyField == null || KeyField.Field == null ? null : new List<Field> { KeyField.Field }; }
        }

        public ICollection<Field> Output
        {
            get
            {
                return DependentFields == null
                    ? null
                    : DependentFields.Cast<DependentField>().Where(d => d.Field != null).Select(d => d.Field).ToList();
            }
        }

        public int GetInputHash(ICoreModel model, IFieldIdentificator container)
        {
            return ExecutableUtils.GetInputHash(this, model, container);
        }

        /// <summary>
        /// Fills each dependent field with the value registered for the key field's current value;
        /// with no key value picked, or none registered for it, the dependent fields are emptied.
        /// The values come from the subscription when it holds this relation's values, else from the
        /// items registered on the form.
        /// </summary>
        public Task<ExecutionResult> Execute(IExecutionContext context, ICoreModel model, IFieldIdentificator container)
        {
            if (KeyField == null || KeyField.Field == null || DependentFields == null)
                return Task.FromResult(ExecutionResult.Ok);

            var keyContainer = KeyField.Field.GetRealContainer(model, container)?.FirstOrDefault();
            string key;
            var choice = KeyField.Field as IChoiceControl;
            if (choice != null)
                key = choice.GetSelectedOptions(model, keyContainer)?.FirstOrDefault()?.Name;
            else
                key = KeyField.Field.GetStringValue(model, keyContainer);

            var values = String.IsNullOrEmpty(key) ? null : GetDependentValues(context, key);
            foreach (DependentField dependent in DependentFields)
            {
                var field = dependent.Field as ICoreModelField;
                if (field == null) continue;
                var name = (dependent.Field as INameable)?.Name;
                var value = values?.FirstOrDefault(v => v != null && v.FieldName == name)?.FieldValue;
                var fieldContainer = dependent.Field.GetRealContainer(model, container)?.FirstOrDefault();
                field.SetStringValue(value, model, fieldContainer, false);
            }
            return Task.FromResult(ExecutionResult.Ok);
        }

        private DependentValue[] GetDependentValues(IExecutionContext context, string key)
        {
            var subscriptionValues = context?.Subscription?.Values;
            Dictionary<string, DependentValue[]> byKey;
            if (subscriptionValues != null && Name != null
                && subscriptionValues.DependentValues.TryGetValue(Name, out byKey))
            {
                DependentValue[] values;
                return byKey.TryGetValue(key, out values) ? values : null;
            }
            var item = IntegrationItems?.FirstOrDefault(i => i.KeyValue != null && i.KeyValue.FieldValue == key);
            return item?.DependentValue;
        }

        public ExecutableState GetExecutableState(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return ExecutableUtils.GetExecutableState(this, model, containerIdentificator);
        }

        public void SetExecutableState(ExecutableState state, ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            ExecutableUtils.SetExecutableState(this, state, model, containerIdentificator);
        }

        public bool IsExecuted(ICoreModel model, IFieldIdentificator containerIdentificator)
        {
            return !string.IsNullOrWhiteSpace(GetMeta("initExecuted", model, containerIdentificator));
        }

        public int? RequiredSecurityLevel
        {
            get { return null; }
        }

        [JsonSerializable("isExecutableDisabled", JsonSerializeContext.Mode.Designer)]
        public bool IsExecutableDisabled { get; set; }

        #endregion
    }

    /// <summary>
    /// A key value registered on the form with the values of its dependent fields.
    /// </summary>
    [Serializable]
    public class IntegrationItem
    {
        public IntegrationItemSource Source { get; set; }
        public string SourceComment { get; set; }
        public FieldRelation.KeyValue KeyValue { get; set; }
        public FieldRelation.DependentValue[] DependentValue { get; set; }
    }

    /// <summary>
    /// A field of the form as a relation refers to it.
    /// </summary>
    [Serializable]
    public abstract class FieldWrapper
    {
        protected FieldWrapper(Field field)
        {
            Field = field;
        }

        public Field Field { get; set; }

        /// <summary>The caption the relation shows for the field (kept even where the field is missing).</summary>
        public string Caption { get; set; }
    }

    /// <summary>
    /// The key field of a relation.
    /// </summary>
    [Serializable]
    public class KeyField : FieldWrapper
    {
        public KeyField(Field field) : base(field)
        {
        }
    }

    /// <summary>
    /// A field filled by a relation.
    /// </summary>
    [Serializable]
    public class DependentField : FieldWrapper
    {
        public DependentField(Field field) : base(field)
        {
        }
    }

    /// <summary>
    /// The dependent fields of a relation.
    /// </summary>
    [Serializable]
    public sealed class DependentFieldCollection : CollectionBase
    {
        public int Add(DependentField item)
        {
            return List.Add(item);
        }

        public DependentField this[int index]
        {
            get { return (DependentField)List[index]; }
        }
    }
}
