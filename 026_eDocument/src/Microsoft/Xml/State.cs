/*
 * Named stages that run from Initial through root, rows, fields and attributes to EndRoot and Eof.
 */
using System.Runtime.CompilerServices;
using System.Xml.Schema;

namespace Microsoft.Xml {
    internal enum State {
        Initial,
        Root,
        Row,
        Field,
        FieldValue,
        EndField,
        EndRow,
        Attr,
        AttrValue,
        EndRoot,
        Eof
    }
}
