/*
 * Bundles a key value, its dependent values and a source tag, and converts implicitly into the
 * form-side IntegrationItem, passing each nested value on to the form side as it goes.
 */
using System;
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model
{
    public sealed class IntegrationItem
    {
        public IntegrationItemSource Source { get; set; }
        public string SourceComment { get; set; }
        public KeyValue KeyValue { get; set; }

        public DependentValue[] DependentValue { get; set; }

        /// <summary>
        /// The form's own integration item, as the consumer service hands a sent item to the business layer.
        /// </summary>
        public static implicit operator global::eDocument.Controls.FieldRelations.IntegrationItem(IntegrationItem value)
        {
            // A null item gives null, and a null DependentValue array stays null rather than
            // becoming empty.
            if (value == null) return null;
            return new global::eDocument.Controls.FieldRelations.IntegrationItem
            {
                // The enum cast maps by underlying number, so Source keeps its meaning only while
                // both enums list their members in the same order.
                Source = (global::eDocument.Controls.FieldRelations.IntegrationItemSource)value.Source, SourceComment = value.SourceComment, KeyValue = value.KeyValue,
                DependentValue = value.DependentValue == null ? null : Array.ConvertAll(value.DependentValue, v => (FieldRelation.DependentValue)v)
            };
        }
    }
}
