using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
    /// <summary>
    /// Preview of a date box with a calendar: drawn as its base, edited with its own property grid object.
    /// </summary>
    public class DateCalendarBox : DateBox
    {
        public DateCalendarBox(Field coreField) : base(coreField)
        {
        }

        protected override void setPropertyGridObject()
        {
            PropertyGridObject = new DateCalendarBoxPropertyObject(CoreField, this);
        }

        protected override void EnsureCoreField()
        {
            CoreField = new eDocument.Controls.DateCalendarBox();
            CoreField.Caption = "Dato";
        }
    }
}
