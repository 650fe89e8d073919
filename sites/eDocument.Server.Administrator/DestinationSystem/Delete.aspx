<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.DestinationSystem.Delete" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Delete</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
