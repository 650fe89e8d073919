<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.UpdateConsumerDeleteProfile" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Update Consumer Delete Profile</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblConsumer" runat="server" />
Logged In Delete Saved: <asp:TextBox ID="txtLoggedIn_DeleteSaved" runat="server" /><br />
Logged In Delete Submitted: <asp:TextBox ID="txtLoggedIn_DeleteSubmitted" runat="server" /><br />
Anonymous Delete Submitted: <asp:TextBox ID="txtAnonymous_DeleteSubmitted" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
</form>
</body>
</html>
