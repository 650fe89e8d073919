/*
 * Names the two session modes, shared and isolated.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace eDocument.Viewer.Model
{
    public enum SessionModes
    {
        Shared,
        Isolated
    }
}
