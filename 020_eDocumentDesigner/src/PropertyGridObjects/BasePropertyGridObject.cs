/*
 * Gives the property grid a core object's caption and its runtime type, on top of what
 * PropertyGridObject provides.
 */
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Core;

namespace eDocument.Designer.PropertyGridObjects
{
    public class BasePropertyGridObject : PropertyGridObject
    {
        [Category("Datavalg")]
        public string Caption
        {
            get
            {
                // Throws InvalidCastException if the core object does not implement ICaptionable.
                return ((ICaptionable) CoreObject).Caption;
            }
            set
            {
                ((ICaptionable) CoreObject).Caption = value;
                // Called only after a write so the designer object learns of the new caption;
                // reading the caption makes no such call.
                DesignerObject.UpdateObject();
            }
        }

        [Category("Datavalg")]
        public System.Type Type
        {
            // Has no setter, so the grid shows the System.Type as read-only.
            get
            {
                return CoreObject.GetType();
            }
        }
        
        public BasePropertyGridObject(Field coreField, Designer.Controls.Control userControl)
            : base(coreField, userControl)
        {
        }
    }
}
