<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Help.ValidationMode" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Validation Mode</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
