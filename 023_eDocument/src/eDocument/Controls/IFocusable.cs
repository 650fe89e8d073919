/*
 * Exposes a settable TabIndex for keyboard focus order.
 */
namespace eDocument.Controls
{
        public interface IFocusable
        {
            int TabIndex { get; set; }
        }
}
