using System.CodeDom.Compiler;

namespace eDocument.Viewer.Services
{
    /// <summary>
    /// Defines the event handler for SaveInstance method.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SaveInstanceCompletedEventHandler(object sender, SaveInstanceCompletedEventArgs e);
}
