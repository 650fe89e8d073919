using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Base of the non-visual objects that run as script in the form (calculations): shown in the
    /// lower strip of the section, edited through their logic editor.
    /// </summary>
    public class JavaScriptLogic : NonInputControl
    {
        public JavaScriptLogic()
        {
        }

        public JavaScriptLogic(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new JavaScriptLogicPropertyObject(CoreField, this);
        }

        /// <summary>The core type is abstract: each subclass makes its own core field.</summary>
        protected override void EnsureCoreField()
        {
        }
    }
}
