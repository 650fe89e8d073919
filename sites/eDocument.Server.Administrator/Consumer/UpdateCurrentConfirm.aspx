<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.UpdateCurrentConfirm" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Update Current Confirm</title></head>
<body>
<form id="Form1" runat="server">

</form>
</body>
</html>
