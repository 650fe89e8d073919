<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<%-- The customer's client page (ClientController.Index): shown after sign-in, with the way out. --%>
<!DOCTYPE html>
<html>
<head><title>priroro-vault</title></head>
<body>
  <h1><%: ViewContext.RouteData.Values["customerId"] %></h1>
  <p><%: eDocument.Core.Web.ApiUser.FromPrincipal(User).Id %></p>
  <p><a href="<%: Url.Content("~/" + ViewContext.RouteData.Values["customerId"] + "/logout") %>">Log out</a></p>
</body>
</html>
