<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.SystemTextEditPrivacy" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
Cultures: <asp:RadioButtonList ID="rblCultures" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblCultures_OnSelectedIndexChanged" /><br />
Title: <asp:TextBox ID="txtTitle" runat="server" /><br />
Ingress: <asp:TextBox ID="txtIngress" runat="server" /><br />
Body: <asp:TextBox ID="txtBody" runat="server" /><br />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
<asp:Panel ID="pnlConfirmSave" runat="server">
</asp:Panel>
</asp:Content>
