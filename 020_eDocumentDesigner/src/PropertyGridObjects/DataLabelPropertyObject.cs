/*
 * Exposes a data label's summary-page, PDF key, name, tab-order and input-alignment settings to
 * the property grid, on top of the label wrapper it extends. All properties go through
 * CoreDataLabel, which casts the base class's CoreField rather than CoreObject. None of the
 * setters refreshes the designer. InputTextAlignment converts between the enum shown in the grid
 * and the string stored on the label.
 */
using eDocument.Controls;
using eDocument.Designer.Views.Editors;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;

namespace eDocument.Designer.PropertyGridObjects
{
    public class DataLabelPropertyObject : LabelPropertyObject
    {
        [Category("Utseende")]
        public string SummaryPageCaption
        {
            get
            {
                return CoreDataLabel.SummaryPageCaption;
            }
            set
            {
                CoreDataLabel.SummaryPageCaption = value;
            }
        }
        [Category("Utseende")]
        public bool HideOnSummaryPage
        {
            get
            {
                return CoreDataLabel.HideOnSummaryPage;
            }
            set
            {
                CoreDataLabel.HideOnSummaryPage = value;
            }
        }

        [Category("Datavalg")]
        public string PdfKey
        {
            get
            {
                return CoreDataLabel.PdfKey;
            }
            set
            {
                CoreDataLabel.PdfKey = value;
            }
        }
        [Category("Datavalg")]
        public string Name
        {
            get
            {
                return CoreDataLabel.Name;
            }
            set
            {
                CoreDataLabel.Name = value;
            }
        }
        [Editor(
            typeof(StringUITypeEditor),
            typeof(UITypeEditor)
         ), Category("Utseende")]
        public int TabIndex
        {
            get
            {
                return CoreDataLabel.TabIndex;
            }
            set
            {
                CoreDataLabel.TabIndex = value;
            }
        }

        [Category("Utseende")]
        public Common.Alignments InputTextAlignment
        {
            get
            {
                // The stored string is looked up by reflection as a field name on
                // Common.Alignments, and the value is read with GetValue(null). This works because
                // enum members are public static fields. The lookup is case-sensitive and needs an
                // exact member name. The setter stores value.ToString(), which yields that member
                // name, so a value written here reads back as the same member.
                return (Common.Alignments)typeof(Common.Alignments).GetField(CoreDataLabel.InputTextAlignment).GetValue(null);
            }
            set
            {
                CoreDataLabel.InputTextAlignment = value.ToString();
            }
        }

        /// <summary>
        /// The cast is applied to CoreField, so the field passed to the constructor must be a
        /// DataLabel for any property here to work.
        /// </summary>
        private eDocument.Controls.DataLabel CoreDataLabel
        {
            get { return ((eDocument.Controls.DataLabel)CoreField); }
            set { CoreField = value; }
        }

        public DataLabelPropertyObject(eDocument.Controls.Field coreField, eDocument.Designer.Controls.Control designerControl) : base(coreField, designerControl) { }
    }
}
