<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.List2" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:DataGrid ID="dgConsumers" runat="server" AutoGenerateColumns="false" AllowSorting="true">
  <Columns>
    <asp:BoundColumn DataField="ConsumerID" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Navn" SortExpression="Name" />
    <asp:BoundColumn DataField="Username" HeaderText="Brukernavn" SortExpression="Username" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:BoundColumn DataField="CreatedOn" HeaderText="Opprettet" SortExpression="CreatedOn" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
