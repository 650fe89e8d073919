using System.CodeDom.Compiler;

namespace eDocument.Viewer.Services
{
    /// <summary>
    /// Defines the event handler for CopyInstance method.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void CopyInstanceCompletedEventHandler(object sender, CopyInstanceCompletedEventArgs e);
}
