/*
 * Gives property-grid objects for non-input elements a typed Field view of the inherited
 * CoreObject, and adds no grid properties of its own.
 */
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects {
    public class NonInputPropertyObject : ControlPropertyObject {

        /// <summary>
        /// Casts on each read, so a core object that is not a Field throws InvalidCastException.
        /// The setter writes through to the shared CoreObject.
        /// </summary>
        protected eDocument.Controls.Field CoreField{
            get { return (eDocument.Controls.Field)base.CoreObject; }
            set { base.CoreObject = value; }
        }

        public NonInputPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control userControl) : base(coreField, userControl)
        {
        }
    }
}
