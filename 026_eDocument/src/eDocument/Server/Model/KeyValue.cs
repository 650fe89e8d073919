/*
 * Carries one key value with its relation, parent, template, subscription, consumer, order and
 * date fields. It exposes Caption and Value through the form's IKeyValue view and converts
 * implicitly into the form's own KeyValue by copying every settable property.
 */
using System;
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model
{
    public sealed class KeyValue : FieldRelation.IKeyValue
    {
        public Guid KeyValueID { get; set; }
        public String FieldRelationName { get; set; }
        public String FieldCaption { get; set; }
        public String FieldValue { get; set; }

        #region Interface Implementation: Controls.FieldRelation.IKeyValue

        /// <summary>
        /// Caption and Value are read-only views over FieldCaption and FieldValue, so setting those
        /// properties changes what the interface returns.
        /// </summary>
        public String Caption => FieldCaption;
        
        public String Value => FieldValue;

        #endregion

        /// <summary>
        /// StartDate and EndDate are plain strings, and the conversion copies them as text without
        /// parsing them.
        /// </summary>
        public String StartDate { get; set; }

        public String EndDate { get; set; }

        public Int32 Sequence { get; set; }

        public Guid CreatedByConsumerID { get; set; }

        public Guid eDocumentTemplateID { get; set; }

        public Guid SubscriptionID { get; set; }

        public Guid FieldRelationID { get; set; }

        /// <summary>
        /// ParentKeyValueID is a non-nullable Guid, so an unset parent holds Guid.Empty rather than
        /// null.
        /// </summary>
        public Guid ParentKeyValueID { get; set; }

        /// <summary>
        /// The form's own key value (FieldRelation.KeyValue), as the subscription's Values hand it to the form.
        /// </summary>
        public static implicit operator FieldRelation.KeyValue(KeyValue value)
        {
            // A null source converts to null instead of throwing.
            if (value == null) return null;
            return new FieldRelation.KeyValue
            {
                KeyValueID = value.KeyValueID, FieldRelationID = value.FieldRelationID, FieldRelationName = value.FieldRelationName,
                ParentKeyValueID = value.ParentKeyValueID, FieldValue = value.FieldValue, FieldCaption = value.FieldCaption,
                Sequence = value.Sequence, StartDate = value.StartDate, EndDate = value.EndDate,
                CreatedByConsumerID = value.CreatedByConsumerID, eDocumentTemplateID = value.eDocumentTemplateID, SubscriptionID = value.SubscriptionID
            };
        }
    }
}
