<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentServer.DownloadDesigner" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Designer</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
