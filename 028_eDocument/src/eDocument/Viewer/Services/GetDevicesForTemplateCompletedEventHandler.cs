using System.CodeDom.Compiler;

namespace eDocument.Viewer.Services
{
    /// <summary>
    /// Defines the event handler for GetDevicesForTemplate method.
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.8.4084.0")]
    public delegate void GetDevicesForTemplateCompletedEventHandler(object sender, GetDevicesForTemplateCompletedEventArgs e);
}
