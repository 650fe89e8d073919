<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.Search" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Search: <asp:TextBox ID="txtSearch" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_OnClick" />
<asp:GridView ID="gridTemplates" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/eDocumentTemplate/Details.aspx?eDocumentTemplateID={0}" HeaderText="Skjema" />
    <asp:BoundField DataField="FormId" HeaderText="Skjema-ID" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblNoForms" runat="server" Text="Ingen skjema funnet." />
<asp:GridView ID="gridUsers" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Username" HeaderText="Brukernavn" />
    <asp:BoundField DataField="DisplayName" HeaderText="Navn" />
    <asp:BoundField DataField="Email" HeaderText="E-post" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblNoUsers" runat="server" Text="Ingen brukere funnet." />
</asp:Content>
