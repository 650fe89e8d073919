/*
 * Exposes login state and search-module availability to the shared site layout, both read from the
 * session's consumer. A light configuration turns the search module off for everyone; otherwise it
 * depends on ModulHjelper for the current consumer. A small wrapper class alongside reports the
 * search module as present for any consumer it wraps.
 */
using System.Web.UI;
using eDocument.Server.Administrator;
using eDocument.Server.Administrator.Common;
using eDocument.Core.Services.Service;
using Solnozo.Administrator.Common;


namespace Solnozo.Administrator
{
    public class Kundeadministrator : Site
    {
        protected global::System.Web.UI.WebControls.Label lblConsumerName;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Main;
        

        protected bool HasSearchModule
        {
            get
            {
                if (Solnozo.Administrator.Common.ConfigurationSettings.IsLight)
                {
                    return false;
                }

                var consumer = SessionData.Consumer;
                // A missing session consumer yields false without calling ModulHjelper.
                return consumer != null && ModulHjelper.HasSearchModule(consumer);
            }
        }
    
        protected bool IsLoggedIn
        {
            get
            {
                return SessionData.Consumer != null;
            }
        }
    }

    internal sealed class ConsumerDecorator
    {
        public bool HasSearchModule
        {
            // Always true, whatever the wrapped consumer is.
            get { return true;  }
        }

        private Consumer _inner;
        public ConsumerDecorator(Consumer inner)
        {
            _inner = inner;
        }
    }
}
