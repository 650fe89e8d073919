<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.MimelioBlankett.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:DataGrid ID="dgMimelioBlanketter" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Navn" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
