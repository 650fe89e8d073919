<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DownloadPdfResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Pdf Response</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
