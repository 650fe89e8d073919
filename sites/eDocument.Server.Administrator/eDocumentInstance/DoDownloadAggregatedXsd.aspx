<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.DoDownloadAggregatedXsd" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Do Download Aggregated Xsd</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
