<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ReadMore.Create" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Create</title></head>
<body>
<form id="Form1" runat="server">
Caption: <asp:TextBox ID="txtCaption" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtCaption" ErrorMessage="*" />
Url: <asp:TextBox ID="txtUrl" runat="server" /><br />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUrl" ErrorMessage="*" />
Link Type: <asp:DropDownList ID="ddlLinkType" runat="server"><asp:ListItem Value="1" Text="Lenke" /><asp:ListItem Value="2" Text="JavaScript" /></asp:DropDownList><br />
Target: <asp:TextBox ID="txtTarget" runat="server" /><br />
Java Script Window Name: <asp:TextBox ID="txtJavaScriptWindowName" runat="server" /><br />
Java Script Window Width: <asp:TextBox ID="txtJavaScriptWindowWidth" runat="server" /><br />
Java Script Window Height: <asp:TextBox ID="txtJavaScriptWindowHeight" runat="server" /><br />
Java Script Window Position From Left: <asp:TextBox ID="txtJavaScriptWindowPositionFromLeft" runat="server" /><br />
Java Script Window Position From Top: <asp:TextBox ID="txtJavaScriptWindowPositionFromTop" runat="server" /><br />
<asp:CheckBox ID="cbJavaScriptResizableWindow" runat="server" Text="Java Script Resizable Window" /><br />
<asp:CheckBox ID="cbJavaScriptShowScrollBars" runat="server" Text="Java Script Show Scroll Bars" /><br />
<asp:CheckBox ID="cbJavaScriptShowFileMenuBar" runat="server" Text="Java Script Show File Menu Bar" /><br />
<asp:CheckBox ID="cbJavaScriptShowToolBar" runat="server" Text="Java Script Show Tool Bar" /><br />
<asp:CheckBox ID="cbJavaScriptShowAddressBar" runat="server" Text="Java Script Show Address Bar" /><br />
<asp:CheckBox ID="cbJavaScriptShowLinkBar" runat="server" Text="Java Script Show Link Bar" /><br />
<asp:CheckBox ID="cbJavaScriptShowStatusBar" runat="server" Text="Java Script Show Status Bar" /><br />
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_Click" />
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
