/*
 * Lets the property grid edit a radio-button list's layout direction and options, on top of the
 * multiple-choice settings, by forwarding them to the core RadioButtonList.
 */
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Common;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.Views;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using eDocument.Designer.Views.Editors;
using RadioButtonList = eDocument.Controls.RadioButtonList;
using MultipleChoiceControl = eDocument.Controls.MultipleChoiceControl;

namespace eDocument.Designer.PropertyGridObjects {
    public class RadioButtonListPropertyObject : MultipleChoicePropertyObject {
        [Category("Utseende")]
        public bool Vertical
        {
            get { return ((MultipleChoiceControl)this.CoreRadioButtonList).Vertical; }
            set { 
                // Writes the value and refreshes the designer object only when the value actually
                // changes. Assigning the current value does nothing.
                if (((MultipleChoiceControl)this.CoreRadioButtonList).Vertical != value){
                    ((MultipleChoiceControl)this.CoreRadioButtonList).Vertical = value;
                    this.DesignerObject.UpdateObject();
                }
            }
        }

        [Category("Datavalg")]
        public FieldOptionCollection Options
        {
            // Refreshes the designer object on every read as well as after each assignment, so
            // each time the grid fetches the collection it starts an update.
            get{
                this.DesignerObject.UpdateObject();
                return ((MultipleChoiceControl)this.CoreRadioButtonList).Options;
            }
            set{
                ((MultipleChoiceControl)this.CoreRadioButtonList).Options = value;
                this.DesignerObject.UpdateObject();
            }
        }

        /// <summary>
        /// Casts the base CoreObject on each read and throws InvalidCastException if it is not a
        /// RadioButtonList. The setter replaces the shared core object.
        /// </summary>
        [Browsable(false)]
        public RadioButtonList CoreRadioButtonList
        {
            get { return (RadioButtonList)base.CoreObject; }
            set { this.CoreObject = value; }
        }

        public RadioButtonListPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl){
        }
    }
}
