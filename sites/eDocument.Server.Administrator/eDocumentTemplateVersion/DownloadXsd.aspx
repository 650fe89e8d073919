<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.DownloadXsd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Xsd</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
