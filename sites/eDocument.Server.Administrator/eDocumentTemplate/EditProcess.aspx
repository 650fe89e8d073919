<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.EditProcess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Edit Process</title></head>
<body>
<form id="Form1" runat="server">
<asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
</form>
</body>
</html>
