<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.IssueAdToken" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Issue Ad Token</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
