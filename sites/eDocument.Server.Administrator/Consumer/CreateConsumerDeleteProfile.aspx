<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.CreateConsumerDeleteProfile" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create Consumer Delete Profile</title></head>
<body>
<form id="form1" runat="server">
Consumers: <asp:DropDownList ID="ddlConsumers" runat="server" DataTextField="Name" DataValueField="ConsumerID" /><br />
Logged In Delete Saved: <asp:TextBox ID="txtLoggedIn_DeleteSaved" runat="server" /><br />
Logged In Delete Submitted: <asp:TextBox ID="txtLoggedIn_DeleteSubmitted" runat="server" /><br />
Anonymous Delete Submitted: <asp:TextBox ID="txtAnonymous_DeleteSubmitted" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
