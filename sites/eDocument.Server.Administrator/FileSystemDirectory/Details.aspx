<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.FileSystemDirectory.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="Form1" runat="server">
<asp:Label ID="lblName" runat="server" />
<asp:Label ID="lblFolderName" runat="server" />
<asp:Label ID="lblActualPath" runat="server" />
<asp:Label ID="lblComment" runat="server" />
<asp:Label ID="lblCreatedOn" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
