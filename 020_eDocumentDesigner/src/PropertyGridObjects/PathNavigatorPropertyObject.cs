/*
 * Lets the property grid edit the options of a path navigator field through
 * PathNavigatorUITypeEditor, on top of the multiple-choice settings. Options are read and written
 * directly on the core control, seen as a MultipleChoiceControl.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Core;
using eDocument.Designer.Controls;
using eDocument.Designer.Model;
using eDocument.Designer.Views;
using eDocument.Designer.Views.Editors;
using System.Windows.Forms.Design;
using MultipleChoiceControl = eDocument.Controls.MultipleChoiceControl;



namespace eDocument.Designer.PropertyGridObjects
{
    public class PathNavigatorPropertyObject : MultipleChoicePropertyObject
    {
        private PathNavigatorOptionCollection collection;

        [Category("Datavalg")]
        [EditorAttribute(typeof(PathNavigatorUITypeEditor), typeof(UITypeEditor))]
        public FieldOptionCollection Options
        {
            // Every read of Options, including each time the grid fetches it, first calls
            // UpdateObject on the designer object. The setter does not call it.
            get{
                this.DesignerObject.UpdateObject();
                return ((MultipleChoiceControl)this.CorePathNavigator).Options;
            }
            set{
                ((MultipleChoiceControl)this.CorePathNavigator).Options = value;
            }
        }

        private PathNavigatorControl CorePathNavigator
        {
            get { return (PathNavigatorControl)this.CoreObject; }
            set { this.CoreObject = value; }
        }

        /// <summary>
        /// Copies each option of the core field into a new PathNavigatorOptionCollection stored in
        /// the collection field. The cast to PathNavigatorControl throws InvalidCastException if
        /// the field is of another type.
        /// </summary>
        public PathNavigatorPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl)
        {
            this.collection = new PathNavigatorOptionCollection();
            foreach (FieldOption option in ((MultipleChoiceControl)(PathNavigatorControl)coreField).Options)
                ((FieldOptionCollection)this.collection).Add(option);
        }
    }    
}
