/*
 * Search page that shares one criteria control with two result controls, one for templates and one
 * for instances. Page_Load hands SearchCriteria1 to both and hides the instance warning panel. On
 * the first request it initializes the dates and runs both searches only if the criteria validate.
 * Later searches run through SearchCriteria1_Updated.
 */
namespace Solnozo.Administrator
{
  using System;
  using System.Web;
  using System.Web.SessionState;
  using System.Web.UI;
  using System.Web.UI.HtmlControls;
  using System.Web.UI.WebControls;

    using eDocument.Server.Administrator;

  /// <summary>
  ///   Sökninformation
  /// </summary>
  public class Search : Page
  {

    protected SearchCriteria SearchCriteria1;
    protected SearchTemplateResult SearchTemplateResult1;
    protected SearchInstanceResult SearchInstanceResult1;
    
    protected void Page_Load(object sender, System.EventArgs e)
    {
       if (!Authorizor.IsAuthorized(false, false))
          return;

      SearchTemplateResult1.SearchCriteria = SearchCriteria1;
      SearchInstanceResult1.SearchCriteria = SearchCriteria1;

      SearchInstanceResult1.PnlWarn.Visible = false;

      if (this.IsPostBack == false)
      {
        this.SearchCriteria1.InitDates();

        if (this.SearchCriteria1.Validate())
        {
          this.SearchTemplateResult1.Update();
          this.SearchInstanceResult1.Update();
        }
      }
    }

    /// <summary>
    /// Reruns both searches, templates first and then instances, the same order as on first load.
    /// </summary>
    protected void SearchCriteria1_Updated(object sender, EventArgs e)
    {
      this.SearchTemplateResult1.Update();
      this.SearchInstanceResult1.Update();
    }
  }
}
