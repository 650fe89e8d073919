using System;
using System.IO;
using System.Web;

namespace eDocument.Tests.Viewer
{
    /// <summary>
    /// Lets System.Web run in the test process as in a site: the application's path (with an empty
    /// web.config) is set on the AppDomain as the hosting runtime does, and each request gets its own
    /// HttpContext.
    /// </summary>
    internal static class WebHost
    {
        private static readonly object Sync = new object();
        private static string _path;

        public static HttpContext NewRequest(string url)
        {
            lock (Sync)
            {
                if (_path == null)
                {
                    _path = Path.Combine(Path.GetTempPath(), "eDocument.Tests.Site" + Path.DirectorySeparatorChar);
                    Directory.CreateDirectory(_path);
                    File.WriteAllText(Path.Combine(_path, "web.config"), "<?xml version=\"1.0\"?><configuration></configuration>");
                    AppDomain.CurrentDomain.SetData(".appPath", _path);
                    AppDomain.CurrentDomain.SetData(".appVPath", "/");
                    AppDomain.CurrentDomain.SetData(".appId", "eDocument.Tests");
                }
            }
            var uri = new Uri(url);
            return HttpContext.Current = new HttpContext(new HttpRequest("", uri.GetLeftPart(UriPartial.Path), uri.Query.TrimStart('?')), new HttpResponse(new StringWriter()));
        }
    }
}
