using System;
using eDocument.Controls.FieldRelations;

namespace eDocument.Server.Model
{
    public sealed class DependentValue : FieldRelation.IDependentValue
    {
        public Guid DependentValueID { get; set; }        
        /// <summary>
        /// Links this value to the KeyValue whose KeyValueID matches.
        /// </summary>
        public Guid KeyValueID { get; set; }
        public String FieldValue { get; set; }
        public String FieldName { get; set; }

        #region Interface Implementation: Controls.FieldRelation.IDependentValue

        /// <summary>
        /// Name and Value only forward FieldName and FieldValue, so setting either backing property
        /// changes what the interface reports.
        /// </summary>
        public String Name => FieldName;
        
        public String Value => FieldValue;

        #endregion
    }
}
