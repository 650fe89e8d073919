<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Debug" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Debug</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
