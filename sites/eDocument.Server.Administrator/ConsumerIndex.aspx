<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ConsumerIndex" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Consumer Index</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
