/*
 * Designer wrapper that shows a custom hidden field as a non-input control.
 */
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
   public sealed class CustomHiddenField : NonInputControl
   {
      public CustomHiddenField(eDocument.Controls.Field field) : base(field) { }
   }
}
