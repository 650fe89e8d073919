<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Default" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Default</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
