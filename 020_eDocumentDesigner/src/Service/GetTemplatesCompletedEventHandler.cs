using System.CodeDom.Compiler;

namespace eDocument.Designer.Service
{
    /// <summary>
    /// Description for GetTemplatesCompletedEventHandler.
    /// </summary>
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTemplatesCompletedEventHandler(object sender, GetTemplatesCompletedEventArgs e);
}
