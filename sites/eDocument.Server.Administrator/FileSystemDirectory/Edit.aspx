<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.FileSystemDirectory.Edit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Edit</title></head>
<body>
<form id="Form1" runat="server">
Name: <asp:TextBox ID="txtName" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtName" ErrorMessage="*" />
Path: <asp:TextBox ID="txtPath" runat="server" /><br />
<asp:RequiredFieldValidator ID="Requiredfieldvalidator2" runat="server" ControlToValidate="txtPath" ErrorMessage="*" />
Comment: <asp:TextBox ID="txtComment" runat="server" /><br />
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
