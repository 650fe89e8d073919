<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="gvResourceCategories" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Caption" DataNavigateUrlFields="EditUrl" HeaderText="Kategori" />
    <asp:BoundField DataField="Name" HeaderText="Navn" />
  </Columns>
</asp:GridView>
</asp:Content>
