/*
 * Exposes a label to the designer's property grid. Caption, Top and Left forward to the wrapped
 * field, and each setter calls DesignerObject.UpdateObject afterwards; Top and Left are stored as
 * YPos and XPos.
 */
using System.ComponentModel;
using System.Drawing.Design;
using eDocument.Controls;
using eDocument.Designer.Views.Editors;

namespace eDocument.Designer.PropertyGridObjects
{
    public class LabelPropertyObject : NonInputPropertyObject
	{
		[Editor(typeof(StringUITypeEditor), typeof(UITypeEditor))]
		[Category("Utseende")]
		public string Caption
		{
			get { return CoreLabel.Caption; }
			set { CoreLabel.Caption = value; DesignerObject.UpdateObject(); }
		}

        [Category("Posisjon")]
        public int Top
        {
            get { return CoreField.YPos; }

            set
            {
                CoreField.YPos = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Posisjon")]
        public int Left
        {
            get { return CoreField.XPos; }
            set
            {
                CoreField.XPos = value;
                DesignerObject.UpdateObject();
            }
        }
        /// <summary>
        /// This uses an as-cast, so a field that is not a Label yields null here and Caption then
        /// throws NullReferenceException. Top and Left use CoreField and are unaffected.
        /// </summary>
        protected Label CoreLabel
        {
            get { return CoreField as Label; }
            set { CoreField = value; }
        }

        public LabelPropertyObject(Field coreField, Controls.Control userControl)
			: base(coreField, userControl)
		{ }
	}
}
