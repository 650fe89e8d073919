<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.FirstConsumerCreated" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>First Consumer Created</title></head>
<body>
<form id="form1" runat="server">

</form>
</body>
</html>
