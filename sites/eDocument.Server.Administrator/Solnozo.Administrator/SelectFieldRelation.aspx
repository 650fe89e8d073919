<%@ Page Language="C#" AutoEventWireup="true" Inherits="Solnozo.Administrator.SelectFieldRelation" MasterPageFile="~/Solnozo.Administrator/Kundeadministrator.Master" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
<asp:Label ID="lblTemplateName" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<asp:Label ID="lblPrompt" runat="server" />
<asp:Panel ID="pnlFieldRelations" runat="server">
</asp:Panel>
</asp:Content>
