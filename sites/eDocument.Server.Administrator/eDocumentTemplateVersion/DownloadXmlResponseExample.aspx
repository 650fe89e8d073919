<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.DownloadXmlResponseExample" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Xml Response Example</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
