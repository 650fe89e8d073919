/*
 * Exposes a drop-down list field to the designer's property grid. Each property reads or writes
 * the matching member of the DropDownList core object, reached by casting the inherited
 * CoreObject. The setters for Options and ShowBuiltInCaption then call DesignerObject.UpdateObject
 * so the design surface is refreshed. InsertBlankItem is stored without a refresh, and
 * OptionsCount is hidden from the grid.
 */
using System.ComponentModel;
using eDocument.Controls;

namespace eDocument.Designer.PropertyGridObjects
{
    public class DropDownListPropertyObject : MultipleChoicePropertyObject
    {
        [Category("Datavalg")]
        public virtual FieldOptionCollection Options
        {
            // UpdateObject runs before the collection is returned, so every read by the grid also
            // refreshes the designer object, not just writes.
            get
            {
                DesignerObject.UpdateObject();
                return CoreDropDownList.Options;
            }
            set
            {
                CoreDropDownList.Options = value;
                DesignerObject.UpdateObject();
            }
        }

        [Category("Nedtrekksliste")]
        public bool InsertBlankItem
        {
            get
            {
                return CoreDropDownList.InsertBlankItem;
            }
            set
            {
                CoreDropDownList.InsertBlankItem = value;
            }
        }

        [Browsable(false)]
        [Category("Nedtrekksliste")]
        public int OptionsCount
        {
            get
            {
                return CoreDropDownList.Options.Count;
            }
        }

        [Category("Utseende")]
        public bool ShowBuiltInCaption
        {
            get
            {
                return CoreDropDownList.ShowBuiltInCaption;
            }
            set
            {
                CoreDropDownList.ShowBuiltInCaption = value;
                DesignerObject.UpdateObject();
            }
        }

        [Browsable(false)]
        public DropDownList CoreDropDownList
        {
            get
            {
                // This is a direct cast, so if CoreObject is not a DropDownList, each property
                // here throws InvalidCastException instead of returning null.
                return (DropDownList)CoreObject;
            }
        }

        public DropDownListPropertyObject(Field coreField, Controls.Control designerControl)
            : base(coreField, designerControl)
        {

        }

    }
}
