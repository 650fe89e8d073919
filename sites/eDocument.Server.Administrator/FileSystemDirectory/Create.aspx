<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.FileSystemDirectory.Create" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create</title></head>
<body>
<form id="Form1" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Path: <asp:TextBox ID="txtPath" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator2" runat="server" ControlToValidate="txtPath" ErrorMessage="*" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
