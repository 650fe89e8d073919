<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocument.Menu.Menu" %>
<%@ Register Assembly="eDocument.Core" Namespace="Telerik.WebControls" TagPrefix="radP" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Menu</title></head>
<body>
<form id="Form1" runat="server">
<radP:RadPanelbar ID="RadPanelbar6" runat="server" />
</form>
</body>
</html>
