/*
 * Lists where rows can be added: Bottom, Top, or BottomAndTop.
 */
using System.Web.UI;

namespace eDocument.Controls
{
        public enum AddRowTypes
        {
            Bottom, Top, BottomAndTop
        }
}
