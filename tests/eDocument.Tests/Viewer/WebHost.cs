using System;
using System.IO;
using System.Web;

namespace eDocument.Tests.Viewer
{
    /// <summary>
    /// Lets System.Web run in the test process as in a site: the application's path (whose web.config
    /// is the test assembly's own config, so the settings other tests read stay the same) is set on the
    /// AppDomain as the hosting runtime does, and each request gets its own HttpContext.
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
                    File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(_path, "web.config"), true);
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
