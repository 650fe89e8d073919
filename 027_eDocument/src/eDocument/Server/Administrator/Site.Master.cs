namespace eDocument.Server.Administrator
{
    /// <summary>
    /// Code-behind of the administrator's master page (Site.Master), whose content placeholder
    /// MainContent the pages fill; the customer admin's master (Kundeadministrator) builds on it.
    /// </summary>
    public class Site : System.Web.UI.MasterPage
    {
    }
}
