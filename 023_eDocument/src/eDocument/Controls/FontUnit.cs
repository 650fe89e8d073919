/*
 * Named relative font sizes; Empty, value zero, is the default when none is set.
 */
namespace eDocument.Controls
{
        public enum FontUnit
        {
            Empty, Large, Larger, Medium, Small, Smaller, XLarge, XSmall, XXLarge, XXSmall
        }
}
