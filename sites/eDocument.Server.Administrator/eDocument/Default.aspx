<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocument._Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Default</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
