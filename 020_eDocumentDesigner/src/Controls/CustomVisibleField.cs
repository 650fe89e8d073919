/*
 * Designer wrapper that shows a custom visible field as a plain control.
 */
using eDocument.Controls;

namespace eDocument.Designer.Controls
{
   public sealed class CustomVisibleField : Control
   {
      public CustomVisibleField(eDocument.Controls.Field field) : base(field) { }
   }
}
