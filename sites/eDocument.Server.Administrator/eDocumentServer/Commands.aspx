<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentServer.Commands" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Commands</title></head>
<body>
<form id="Form1" runat="server">
<asp:Button ID="btnUpdateZipCodes" runat="server" Text="Update Zip Codes" OnClick="btnUpdateZipCodes_Click" />
<asp:Button ID="btnSyncTemplateRepository" runat="server" Text="Sync Template Repository" OnClick="btnSyncTemplateRepository_Click" />
<asp:Button ID="btnReadResources" runat="server" Text="Read Resources" OnClick="btnReadResources_Click" />
<asp:Label ID="lblOKMessage" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
