<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DownloadXmlResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Xml Response</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
