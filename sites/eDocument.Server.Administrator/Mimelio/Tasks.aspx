<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Mimelio.Tasks" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Tasks</title></head>
<body>
<form id="Form1" runat="server">
<asp:Button ID="btnImport" runat="server" Text="Import" OnClick="btnImport_Click" />
<input type="checkbox" id="cbAsync" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblOKMessage" runat="server" />
</form>
</body>
</html>
