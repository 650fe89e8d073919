/*
 * Text box that paints itself with double buffering, redraws on resize and accepts a transparent
 * back colour, as the designer's TextBox preview uses it.
 */
using System.Windows.Forms;

namespace eDocument.Designer.Controls {
    /// <summary>
    /// Summary description for TransparentTextBox.
    /// </summary>
    public class TransparentTextBox : System.Windows.Forms.TextBox
    {
        public TransparentTextBox() {
            base.SetStyle(ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.SupportsTransparentBackColor |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
