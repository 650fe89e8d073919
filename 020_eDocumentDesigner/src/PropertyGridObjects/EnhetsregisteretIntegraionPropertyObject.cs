/*
 * Property-grid wrapper for a register integration field. OutPutFields, SourceField and
 * ValueNotFoundText each read or write the matching member of the EnhetsregisteretIntegration core
 * object, reached by casting the inherited CoreField. Output fields are edited through a
 * collection editor, and the source field through an editor that picks a field on the current grid
 * object. None of these setters calls DesignerObject.UpdateObject, so the design surface is not
 * refreshed when they change.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Controls.Enhetsregisteret;
using eDocument.Designer.Controls;
using eDocument.Designer.Views.Editors;
using EnhetsregisteretIntegration = eDocument.Controls.Enhetsregisteret.EnhetsregisteretIntegration;

namespace eDocument.Designer.PropertyGridObjects
{
    public class EnhetsregisteretIntegraionPropertyObject : NonInputPropertyObject
    {
        [Category("Enhetsregisteret integrasjon")]
        [Editor(typeof(EnhetsregisteretOutputFieldCollectionEditorUITypeEditor), typeof(UITypeEditor))]
        public EnhetsregisteretOutputFieldCollection OutPutFields
        {
            get
            {
                return CoreEnhetsregisteretIntegraion.OutputFields;
            }
            set
            {
                CoreEnhetsregisteretIntegraion.OutputFields = value;
            }
        }

        [Editor(typeof(ChooseFieldOnCurrentPropertyGridObjectUITypeEditor), typeof(UITypeEditor))]
        [Category("Enhetsregisteret integrasjon")]
        public Field SourceField
        {
            get
            {
                return CoreEnhetsregisteretIntegraion.SourceField;
            }
            set
            {
                CoreEnhetsregisteretIntegraion.SourceField = value;
            }
        }

        [Category("Enhetsregisteret integrasjon")]
        public string ValueNotFoundText
        {
            get
            {
                return CoreEnhetsregisteretIntegraion.ValueNotFoundText;
            }
            set
            {
                CoreEnhetsregisteretIntegraion.ValueNotFoundText = value;
            }
        }

        /// <summary>
        /// This is a direct cast of CoreField, so wrapping a field of any other type makes each
        /// property throw InvalidCastException. The setter writes CoreField, so assigning here
        /// replaces the object the base class wraps.
        /// </summary>
        EnhetsregisteretIntegration CoreEnhetsregisteretIntegraion
        {
            get
            {
                return (EnhetsregisteretIntegration)CoreField;
            }
            set
            {
                CoreField = value;
            }
        }

        public EnhetsregisteretIntegraionPropertyObject(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl)
        {
        }
    }
}
