/*
 * Adds check-box-list settings to the multiple-choice property grid view: layout flags, minimum
 * and maximum selection counts, the message for a wrong count, and the option list. Every property
 * reads and writes the core field cast to CheckBoxList. Only Vertical and Options call
 * UpdateObject on the designer object; the other setters change just the core field.
 */
using eDocument.Controls;
using System.ComponentModel;

namespace eDocument.Designer.PropertyGridObjects
{
    public class CheckBoxListPropertyObject : MultipleChoicePropertyObject
    {
        [Category("Utseende")]
        public bool Vertical
        {
            get
            {
                return this.CoreCheckBoxList.Vertical;
            }
            set
            {
                // Compares first so UpdateObject runs only on a real change; setting true when the
                // value is already true does nothing.
                if (this.CoreCheckBoxList.Vertical != value)
                {
                    this.CoreCheckBoxList.Vertical = value;
                    this.DesignerObject.UpdateObject();
                }
            }
        }
        [Category("Utseende")]
        public bool LargeType
        {
            get
            {
                return this.CoreCheckBoxList.LargeType;
            }
            set
            {
                this.CoreCheckBoxList.LargeType = value;
            }
        }
        [Category("Utseende")]
        public bool ShowAsBulletList
        {
            get { return this.CoreCheckBoxList.ShowAsBulletList; }
            set { this.CoreCheckBoxList.ShowAsBulletList = value; }
        }

        /// <summary>
        /// Nullable, so null leaves the minimum unset. It is not checked against
        /// MaxSelectedOptions, so a minimum of 5 with a maximum of 2 is stored as given.
        /// </summary>
        [Category("Datavalg")]
        [Description("Angi minimum antall valgte")]
        public int? MinSelectedOptions
        {
            get
            {
                return this.CoreCheckBoxList.MinSelectedOptions;
            }
            set
            {
                this.CoreCheckBoxList.MinSelectedOptions = value;
            }
        }

        /// <summary>
        /// Nullable like the minimum; null leaves the maximum unset and no range check is made
        /// here.
        /// </summary>
        [Category("Datavalg")]
        [Description("Angi maximum antall valgte")]
        public int? MaxSelectedOptions
        {
            get
            {
                return this.CoreCheckBoxList.MaxSelectedOptions;
            }
            set
            {
                this.CoreCheckBoxList.MaxSelectedOptions = value;
            }
        }

        /// <summary>
        /// The grid shows this as MessageIncorrectSelectedCount, but it is backed by the core
        /// field's MessageIncorrectInputRange, so both names refer to one text.
        /// </summary>
        [Category("Feilmeldinger")]
        [Description("Angi feltets valgmuligheter")]
        [Editor(typeof(Views.Editors.StringUITypeEditor), typeof(System.Drawing.Design.UITypeEditor)) ]
        public string MessageIncorrectSelectedCount
        {
            get
            {
                return this.CoreCheckBoxList.MessageIncorrectInputRange;
            }
            set
            {
                this.CoreCheckBoxList.MessageIncorrectInputRange = value;
            }
        }

        [Category("Datavalg")]
        [Description("Angi feltets valgmuligheter")]
        public FieldOptionCollection Options
        {
            get
            {
                // Reading Options also calls UpdateObject before the collection is returned.
                this.DesignerObject.UpdateObject();
                return this.CoreCheckBoxList.Options; 
            }
            set
            {
                // The new collection is stored before UpdateObject runs, so the designer object is
                // notified after the options have changed.
                this.CoreCheckBoxList.Options = value;
                this.DesignerObject.UpdateObject();
            }
        }

        private CheckBoxList CoreCheckBoxList
        {
            // Reads CoreField rather than CoreObject; the cast throws if that field is not a
            // CheckBoxList.
            get { return (CheckBoxList)this.CoreField; }
            set { this.CoreField = value; }
        }

        /// <summary>
        /// Requires a designer-side CheckBoxList control, not just any designer Control.
        /// </summary>
        public CheckBoxListPropertyObject(Field coreField, Designer.Controls.CheckBoxList designerControl)
            : base(coreField, designerControl)
        {
        }
    }
}
