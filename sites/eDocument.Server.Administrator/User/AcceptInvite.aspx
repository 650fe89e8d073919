<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.AcceptInvite" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Accept Invite</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
