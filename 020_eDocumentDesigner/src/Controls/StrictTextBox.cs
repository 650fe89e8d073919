using System.Windows.Forms;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// This is the abstract base of the format-checked box previews. It adds no drawing of its own.
    /// </summary>
    public abstract class StrictTextBox : TextBox
    {
        /// <summary>
        /// This typed view and the subclasses' own typed setters all write the same CoreField.
        /// </summary>
        public eDocument.Controls.StrictTextBox CoreStrictTextBox
        {
            get
            {
                // The cast throws when CoreField is not a StrictTextBox.
                return (eDocument.Controls.StrictTextBox)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        /// <summary>
		/// Default Constructor od a StrictTextBox object. Base constructor magically called.
		/// </summary>
		public StrictTextBox()
            : base()
        { }

        /// <summary>
        /// Constructor of the StrictTextBox class.
        /// </summary>
        /// <param name="CoreField">The underlying CoreField object of the StrictTextBox</param>
        public StrictTextBox(eDocument.Controls.Field CoreField)
            : base(CoreField)
        {
        }

        /// <summary>
        /// Sets the corefield from to empty to a proper Corefield with default values.
        /// </summary>
        protected override void EnsureCoreField()
        {
        }
    }

    
}
