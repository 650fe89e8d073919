/*
 * Lets the property grid edit one condition: the whole condition through ConditionUITypeEditor,
 * plus its name. The field, value and logical operator are hidden from the grid but still forward
 * to the core object cast to Condition. The Condition setter writes through those three
 * properties, and only renaming calls UpdateObject on the designer object.
 */
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Core;

namespace eDocument.Designer.PropertyGridObjects
{
    public class ConditionPropertyObject : PropertyGridObject
    {
        [Editor(typeof(Views.Editors.ConditionUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Betingelse")]
        public Condition Condition
        {
            get
            {
                return this.CoreCondition;
            }
            set
            {
                // Copies the field, value and operator from the edited condition into the existing
                // core condition instead of replacing it, so the wrapped instance stays the same
                // and its Name is kept.
                this.ConditionField = value.ConditionField;
                this.ConditionValue = value.ConditionValue;
                this.LogicalOperator = value.LogicalOperator;
            }
        }

        [Editor(typeof(Views.Editors.ChooseFieldOnCurrentAllInputUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("Betingelse")]
        [Browsable(false)]
        public Field ConditionField
        {
            get { return this.CoreCondition.ConditionField; }
            set { this.CoreCondition.ConditionField = value; }
        }

        [Category("Betingelse")]
        [Browsable(false)]
        public object ConditionValue
        {
            get
            {
                // A read writes an empty string into the core condition when its value is null, so
                // this getter never hands null to the grid and the core condition keeps the empty
                // string afterwards.
                if (this.CoreCondition.ConditionValue == null)
                    this.CoreCondition.ConditionValue = "";
                return this.CoreCondition.ConditionValue;
            }
            set
            {
                this.CoreCondition.ConditionValue = value;
            }
        }

        [Category("Betingelse")]
        [Browsable(false)]
        public LogicalOperator LogicalOperator
        {
            get { return this.CoreCondition.LogicalOperator; }
            set { this.CoreCondition.LogicalOperator = value; }
        }

        [Category("Betingelse")]
        public string Name
        {
            // A null or empty name is shown as the placeholder text; if that text is written back
            // through the setter, it is stored as the real name.
            get { if (this.CoreCondition.Name == string.Empty || this.CoreCondition.Name == null)
                    return "[udefinert]";
                else
                    return this.CoreCondition.Name; }
            set
            {
                this.CoreCondition.Name = value;
                this.DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Read-only: unlike the other wrappers, nothing here replaces the core object.
        /// </summary>
        private Condition CoreCondition
        {
            get { return (Condition)this.CoreObject; }
        }

        /// <summary>
        /// The designer object must be a DesignerNode.
        /// </summary>
        public ConditionPropertyObject(IeDocumentCoreObject coreObject, Designer.Controls.DesignerNode designerObject)
            : base(coreObject, designerObject)
        {
        }
    }
}
