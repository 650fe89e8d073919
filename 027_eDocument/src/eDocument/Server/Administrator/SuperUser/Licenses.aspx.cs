/*
 * Page code-behind whose load handler only calls Authorizor.IsAuthorized(false, false) and returns
 * early when that check fails.
 */
using System;
using System.Web;
using eDocument.Core;
using eDocument.Core.Web;
using eDocument.Model;

namespace eDocument.Server.Administrator.SuperUser {
  public class Licenses : System.Web.UI.Page {
    protected System.Web.UI.WebControls.GridView grid;

    protected void Page_Load(object sender, EventArgs e) {
      if (!Authorizor.IsAuthorized(false, false)) return;
    }
  }
}
