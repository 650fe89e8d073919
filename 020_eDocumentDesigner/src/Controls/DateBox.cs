/*
 * Designer control for the date box field. It binds a DateBox core field to its property grid
 * object, and EnsureCoreField creates a default core field with a caption and an empty default
 * value.
 */
using System.ComponentModel;
using System.Windows.Forms;

using eDocument.Controls;
using eDocument.Designer.PropertyGridObjects;

namespace eDocument.Designer.Controls
{
   public class DateBox : StrictTextBox
   {
      private eDocument.Controls.DateBox CoreDateBox
      {
         get { return (eDocument.Controls.DateBox)this.CoreField; }
         set { this.CoreField = value; }
      }

      public DateBox(eDocument.Controls.Field coreField) : base(coreField) { }

      protected override void setPropertyGridObject()
      {
         PropertyGridObject = new DateBoxPropertyObject(CoreDateBox, this);
      }
    
      protected override void EnsureCoreField()
      {
         this.CoreDateBox = new eDocument.Controls.DateBox();
         this.CoreDateBox.Caption = "Datoboks";
         this.CoreDateBox.DefaultValue = "";
      }
   }
}
