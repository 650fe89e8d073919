/*
 * Exposes a JavaScript logic element to the property grid through one read-only property, Fields,
 * which returns the wrapped JavaScriptLogic core object itself. Its UITypeEditor therefore
 * receives that same object, and there is no setter to swap it.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class JavaScriptLogicPropertyObject : NonInputPropertyObject
    {
        [Editor(typeof(JavaScriptLogicUITypeEditor), typeof(UITypeEditor))]
        [Category("Datavalg")]
        public virtual JavaScriptLogic Fields
        {
            get
            {
                return CoreJavaScriptLogic;
            }
        }

        JavaScriptLogic CoreJavaScriptLogic
        {
            get
            {
                return (JavaScriptLogic)CoreObject;
            }
            set
            {
                CoreObject = value;
            }
        }

        public JavaScriptLogicPropertyObject(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl)
        {
        }
    }

}
