/*
 * Writes one info log line per admin action, looking up the signed-in user's admin record by name
 * to get the username and email; Single throws unless exactly one record matches, and then nothing
 * is logged.
 */
using System;
using System.Linq;
using System.Web;
using Common.Logging;
using eDocument.Model;

namespace eDocument.Server.Administrator.Common
{
    public class LogUserAction
    {
        internal static void LogAction(string logText)
        {
            using (var em = new PriroroContext())
            {
                var user = em.AdminUsers.Single(u => u.Username == HttpContext.Current.User.Identity.Name);
                Log.InfoFormat("Tidspunkt: {0} Bruker: {1} Epost: {2} Handling: {3}", DateTime.Now, user.Username, user.Email, logText);
            }
        }
        
        private static readonly ILog Log = LogManager.GetLogger(typeof (LogUserAction).FullName);
    }
}
