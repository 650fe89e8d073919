<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Process.Execute" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblReferenceNumber" runat="server" />
<asp:DataGrid ID="dgProcess" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="Id" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Prosess" />
    <asp:BoundColumn DataField="Comment" HeaderText="Kommentar" />
    <asp:ButtonColumn CommandName="Execute" Text="Kjør" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
