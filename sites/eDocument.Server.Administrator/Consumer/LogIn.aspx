<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.LogIn" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Log In</title></head>
<body>
<form id="Form1" runat="server">
Username: <asp:TextBox ID="txtUsername" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtUsername" ErrorMessage="*" />
Password: <asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtPassword" ErrorMessage="*" />
<asp:Button ID="btnLogin" runat="server" Text="Login" OnClick="btnLogin_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
