/*
 * Lists overflow settings. Undefined is 0, so it is the default value of the enum.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace eDocument.Viewer.Util
{
    public enum OverflowMode
    {
        Undefined = 0,
        Visible = 1,
        Hidden = 2,
        Scroll = 3,
        Auto = 4
    }
}
