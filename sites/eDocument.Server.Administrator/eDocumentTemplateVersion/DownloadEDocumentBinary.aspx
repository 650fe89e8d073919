<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplateVersion.DownloadEDocumentBinary" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download EDocument Binary</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
