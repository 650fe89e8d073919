<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MimelioBlankett.DownloadXft" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Download Xft</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
