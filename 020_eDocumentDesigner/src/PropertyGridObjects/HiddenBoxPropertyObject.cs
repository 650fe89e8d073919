/*
 * Exposes a hidden field to the designer's property grid by forwarding DefaultValue, Noark4Type,
 * Name and Caption to the HiddenBox core object, reached by casting the inherited CoreField. The
 * Name and Caption setters call DesignerObject.UpdateObject after storing, so the design surface
 * is refreshed; the other two setters only store.
 */
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class HiddenBoxPropertyObject : NonInputPropertyObject
    {
        public string DefaultValue
        {
            get
            {
                var x = CoreHiddenBox.DefaultValue;
                return x;
            }
            set
            {
                CoreHiddenBox.DefaultValue = value;
            }
        }

        [Category("Datavalg")]
        public string Noark4Type
        {
            get
            {
                return CoreHiddenBox.Noark4Type;
            }
            set
            {
                CoreHiddenBox.Noark4Type = value;
            }
        }

        public string Name
        {
            get
            {
                return CoreHiddenBox.Name;
            }
            set
            {
                CoreHiddenBox.Name = value;
                DesignerObject.UpdateObject();
            }
        }

        public string Caption
        {
            get
            {
                return CoreHiddenBox.Caption;
            }
            set
            {
                CoreHiddenBox.Caption = value;
                DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// This is cast directly from CoreField, so wrapping any field that is not a HiddenBox
        /// makes each property throw InvalidCastException.
        /// </summary>
        HiddenBox CoreHiddenBox
        {
            get
            {
                return (HiddenBox)CoreField;
            }
        }

        public HiddenBoxPropertyObject(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl)
        { }
    }
}
