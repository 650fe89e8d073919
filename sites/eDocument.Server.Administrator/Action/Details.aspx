<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Action.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
