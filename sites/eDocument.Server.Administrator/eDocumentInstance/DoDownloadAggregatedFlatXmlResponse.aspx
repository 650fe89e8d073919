<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DoDownloadAggregatedFlatXmlResponse" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Do Download Aggregated Flat Xml Response</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
