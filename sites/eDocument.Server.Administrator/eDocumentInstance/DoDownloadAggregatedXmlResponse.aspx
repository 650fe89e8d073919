<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DoDownloadAggregatedXmlResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Do Download Aggregated Xml Response</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
