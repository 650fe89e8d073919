<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
