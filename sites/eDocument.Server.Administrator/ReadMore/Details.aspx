<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ReadMore.Details" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Details</title></head>
<body>
<form id="Form1" runat="server">
<asp:Label ID="lblCaption" runat="server" />
<asp:Label ID="lblUrl" runat="server" />
<asp:Label ID="lblLinkType" runat="server" />
<asp:Label ID="lblTargetFrame" runat="server" />
<asp:Label ID="lblJavaScriptWindowName" runat="server" />
<asp:Label ID="lblJavaScriptWindowWidth" runat="server" />
<asp:Label ID="lblJavaScriptWindowHeight" runat="server" />
<asp:Label ID="lblJavaScriptWindowPositionFromLeft" runat="server" />
<asp:Label ID="lblJavaScriptWindowPositionFromTop" runat="server" />
<asp:Label ID="lblJavaScriptResizableWindow" runat="server" />
<asp:Label ID="lblJavaScriptShowScrollBars" runat="server" />
<asp:Label ID="lblJavaScriptShowFileMenuBar" runat="server" />
<asp:Label ID="lblJavaScriptShowToolBar" runat="server" />
<asp:Label ID="lblJavaScriptShowAddressBar" runat="server" />
<asp:Label ID="lblJavaScriptShowLinkBar" runat="server" />
<asp:Label ID="lblJavaScriptShowStatusBar" runat="server" />
<asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
