<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.UpdateCurrent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Update Current</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
