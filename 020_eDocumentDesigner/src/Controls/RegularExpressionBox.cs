using System.Windows.Forms;
using eDocument.Designer.PropertyGridObjects;
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the preview of a pattern-checked field. Drawing is inherited from StrictTextBox.
    /// </summary>
    public class RegularExpressionBox : StrictTextBox
    {
        private eDocument.Controls.RegularExpressionBox CoreRegularExpressionBox
        {
            get
            {
                // The cast throws unless CoreField is a RegularExpressionBox.
                return(eDocument.Controls.RegularExpressionBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
        /// Default Constructor od a RegularExpressionBox object. Base constructor magically called.
        /// </summary>
        public RegularExpressionBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the RegularExpressionBox class.
        /// </summary>
        /// <param name="coreField">The underlying CoreField object of the RegularExpressionBox</param>
        public RegularExpressionBox(Field coreField)
            : base(coreField)
        {
        }

        /// <summary>
        /// Sets General properties for the RegularExpressionBox object.
        /// </summary> 
        protected override void setPropertyGridObject()
        {
            // The settings object shares the simple name RegularExpressionBox with this class and
            // the core class, so it is namespace-qualified.
            PropertyGridObject = new PropertyGridObjects.RegularExpressionBox(CoreRegularExpressionBox, this);
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
            // Creates a new core field with only a caption. The pattern keeps the core class
            // default.
            CoreRegularExpressionBox = new eDocument.Controls.RegularExpressionBox();
            CoreRegularExpressionBox.Caption = "RegularExpressionBox";
        }

        public override void UpdateControl()
        {
            // This only delegates, so all layout comes from StrictTextBox.
            base.UpdateControl();
        }

    }
}
