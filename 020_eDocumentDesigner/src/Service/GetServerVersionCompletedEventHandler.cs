using System.CodeDom.Compiler;

namespace eDocument.Designer.Service
{
    /// <summary>
    /// Description for GetServerVersionCompletedEventHandler.
    /// </summary>
    [GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetServerVersionCompletedEventHandler(object sender, GetServerVersionCompletedEventArgs e);
}
