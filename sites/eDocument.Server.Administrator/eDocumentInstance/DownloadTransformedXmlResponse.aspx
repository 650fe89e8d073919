<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DownloadTransformedXmlResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Transformed Xml Response</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
