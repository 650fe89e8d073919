/*
 * Exposes a condition collection in the property grid: the collection itself, its name and its All
 * flag. The collection property opens ConditionCollectionUITypeEditor, and assigning it replaces
 * the core object this class wraps, so Name and All then read the newly assigned collection. Only
 * a Name change calls UpdateObject on the designer object.
 */
using System;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Common;
using System.ComponentModel;
using eDocument.DOM;
using System.Drawing.Design;
using Exception = System.Exception;

namespace eDocument.Designer.PropertyGridObjects
{
    class ConditionCollectionPropertyObject : PropertyGridObject
    {
        /// <summary>
        /// Casts on every access, so any property throws InvalidCastException if the core object is
        /// not a ConditionCollection.
        /// </summary>
        private ConditionCollection CoreConditionCollection
        {
            get { return (ConditionCollection)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        [Category("Betingelser")]
        [Editor(typeof(Views.Editors.ConditionCollectionUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public ConditionCollection ConditionCollection
        {
            get
            {
                return this.CoreConditionCollection;
            }
            set
            {
                // Replaces the shared CoreObject rather than copying into the existing collection,
                // so later reads of Name and All come from the new instance.
                this.CoreConditionCollection = value;
            }
        }

        [Category("Betingelser")]
        public string Name
        {
            get
            {
                return this.CoreConditionCollection.Name;
            }
            set
            {
                this.CoreConditionCollection.Name = value;
                // Called after the rename so the designer object is notified; changing All makes
                // no such call.
                this.DesignerObject.UpdateObject();
            }
        }

        [Category("Betingelser")]
        public bool All
        {
            get
            {
                return this.CoreConditionCollection.All;
            }
            set
            {
                this.CoreConditionCollection.All = value;
            }
        }

        [Category("Betingelser")]
        [Editor(typeof(Views.Editors.ChooseFieldsOnCurrentAndAfterAllUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public FieldCollection FieldCollection
        {
            get
            {
                throw new Exception("i bruk?");
            }
            set
            {
                throw new Exception("i bruk?");
            }
        }

        /// <summary>
        /// Accepts any core object and designer object; a core object that is not a
        /// ConditionCollection fails only at the first property access.
        /// </summary>
        public ConditionCollectionPropertyObject(IeDocumentCoreObject coreObject, IDesignerObject designerObject)
            : base(coreObject, designerObject)
        { }
    }
}
