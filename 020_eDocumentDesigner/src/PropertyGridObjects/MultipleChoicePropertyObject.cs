/*
 * Puts the settings shared by multiple-choice fields in the property grid. Each property forwards
 * to the core control from the inherited CoreField, seen either as a MultipleChoiceControl or
 * through the inherited CoreInputField. The path navigator and radio-button-list grid objects
 * build on this class and add option editing. Of these properties, only ShowBuiltInCaption
 * refreshes the designer object after a change. SortDirection has an effect only when the core
 * field supports sorting.
 */
using System.ComponentModel;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.Views;
using eDocument.Designer.Views.Editors;
using MultipleChoiceControl = eDocument.Controls.MultipleChoiceControl;

namespace eDocument.Designer.PropertyGridObjects {
    public class MultipleChoicePropertyObject : InputControlPropertyObject {

        [Category("Utseende")]
        public bool ShowAllFieldOptionsInEmptyFriendlyPdf
        {
            get{
                return this.CoreMultipleChoiceControl.ShowAllFieldOptionsInEmptyFriendlyPdf;
            }
            set{
                this.CoreMultipleChoiceControl.ShowAllFieldOptionsInEmptyFriendlyPdf = value;
            }
        }
        [Category("Utseende")]
        public bool ShowAllFieldOptionsInSubmittedFriendlyPdf
        {
            get{
                return this.CoreMultipleChoiceControl.ShowAllFieldOptionsInSubmittedFriendlyPdf;
            }
            set{
                this.CoreMultipleChoiceControl.ShowAllFieldOptionsInSubmittedFriendlyPdf = value;
            }
        }

        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get { return this.CoreInputField.ShowBuiltInCaption; }
            set { 
                // The flag is stored before UpdateObject, so the designer object updates with the
                // new value.
                this.CoreInputField.ShowBuiltInCaption = value;
                this.DesignerObject.UpdateObject();
            }
        }

        [Category("Utseende")]
        public int? Width
        {
            get { return this.CoreMultipleChoiceControl.Width; }
            set { this.CoreMultipleChoiceControl.Width = value; }
        }

        [Category("Datavalg")]
        public string Code
        {
            get { return this.CoreInputField.Code; }
            set { this.CoreInputField.Code = value; }
        }

        /// <summary>
        /// Nullable; null is forwarded to the core control unchanged.
        /// </summary>
        [Category("Datavalg")]
        public bool? GenerateXmlElementsForAllOptions
        {
            get { return this.CoreMultipleChoiceControl.GenerateXmlElementsForAllOptions; }
            set { this.CoreMultipleChoiceControl.GenerateXmlElementsForAllOptions = value; }
        }

        [Category("Datavalg")]
        public SortDirection SortDirection
        {
            // When the core field does not implement ISortableValueContainer, the getter reports
            // default(SortDirection) and the setter drops the value. The grid can then show a
            // setting that has no effect.
            get
            {
                return CoreInputField is ISortableValueContainer ?
                    ((ISortableValueContainer)this.CoreInputField).SortDirection :
                    default(SortDirection);
            }
            set
            {
                if (CoreInputField is ISortableValueContainer)
                {
                    ((ISortableValueContainer)this.CoreInputField).SortDirection = value;
                }
            }
        }

        /// <summary>
        /// Public so other code can reach the typed core control, but hidden from the grid. The
        /// getter casts CoreField and throws InvalidCastException for any other field type.
        /// </summary>
        [Browsable(false)]
        public MultipleChoiceControl CoreMultipleChoiceControl
        {
            get { return (MultipleChoiceControl)this.CoreField; }
            set { this.CoreField = value; }
        }
        public MultipleChoicePropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
        }

    }
}
