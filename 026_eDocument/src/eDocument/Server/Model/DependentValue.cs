/*
 * Holds one dependent field value tied to a key value by KeyValueID. It exposes that value through
 * the form's read-only IDependentValue view and converts implicitly into the form's own
 * DependentValue by copying its four settable properties.
 */
using System;
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model
{
    public sealed class DependentValue : FieldRelation.IDependentValue
    {
        public Guid DependentValueID { get; set; }        
        public Guid KeyValueID { get; set; }
        public String FieldValue { get; set; }
        public String FieldName { get; set; }

        #region Interface Implementation: Controls.FieldRelation.IDependentValue

        /// <summary>
        /// Name and Value read straight from FieldName and FieldValue, so the interface reports any
        /// later change to those properties.
        /// </summary>
        public String Name => FieldName;
        
        public String Value => FieldValue;

        #endregion

        /// <summary>
        /// The form's own dependent value (FieldRelation.DependentValue), as the subscription's Values hand it to the form.
        /// </summary>
        public static implicit operator FieldRelation.DependentValue(DependentValue value)
        {
            // A null source converts to null instead of throwing.
            if (value == null) return null;
            return new FieldRelation.DependentValue { DependentValueID = value.DependentValueID, KeyValueID = value.KeyValueID, FieldName = value.FieldName, FieldValue = value.FieldValue };
        }
    }
}
