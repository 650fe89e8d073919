<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.EditHelp" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblMessage" runat="server" />
Cultures: <asp:RadioButtonList ID="rblCultures" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblCultures_OnSelectedIndexChanged" /><br />
<asp:Label ID="lblCurrentCulture" runat="server" />
Title: <asp:TextBox ID="txtTitle" runat="server" /><br />
Ingress: <asp:TextBox ID="txtIngress" runat="server" /><br />
<asp:Repeater ID="repeaterHelpSections" runat="server" OnItemDataBound="repeaterHelpSections_OnItemDataBound" OnItemCommand="repeaterHelpSections_ItemCommand">
  <ItemTemplate>
    <asp:Label ID="lblRowId" runat="server" Visible="false" />
    Tittel: <asp:TextBox ID="txtSectionTitle" runat="server" Text='<%# Eval("SectionTitle") %>' /><br />
    Tekst: <asp:TextBox ID="txtSectionBody" runat="server" TextMode="MultiLine" Text='<%# Eval("SectionBody") %>' />
    <asp:LinkButton ID="btnDelete" runat="server" CommandName="Delete" Text="Slett" /><br />
  </ItemTemplate>
  <FooterTemplate><asp:LinkButton ID="btnAdd" runat="server" CommandName="Add" Text="Legg til avsnitt" /></FooterTemplate>
</asp:Repeater>
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
</asp:Content>
