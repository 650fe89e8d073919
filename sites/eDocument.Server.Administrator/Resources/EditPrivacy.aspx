<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.EditPrivacy" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
Change Link Type: <asp:RadioButtonList ID="rblChangeLinkType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblChangeLinkType_OnSelectedIndexChanged" /><br />
Cultures: <asp:RadioButtonList ID="rblCultures" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblCultures_OnSelectedIndexChanged" /><br />
<asp:Panel ID="pnlExternalUrl" runat="server">
</asp:Panel>
External Url: <asp:TextBox ID="txtExternalUrl" runat="server" /><br />
<asp:Panel ID="pnlEditor" runat="server">
</asp:Panel>
Title: <asp:TextBox ID="txtTitle" runat="server" /><br />
Ingress: <asp:TextBox ID="txtIngress" runat="server" /><br />
Body: <asp:TextBox ID="txtBody" runat="server" /><br />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
<asp:Panel ID="pnlConfirmSave" runat="server">
</asp:Panel>
</asp:Content>
