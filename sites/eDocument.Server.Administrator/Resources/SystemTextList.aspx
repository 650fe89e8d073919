<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.SystemTextList" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="gvResourceCategories" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Caption" DataNavigateUrlFields="EditUrl" HeaderText="Kategori" />
    <asp:BoundField DataField="Name" HeaderText="Navn" />
  </Columns>
</asp:GridView>
<div id="divSync" runat="server"></div>
<asp:LinkButton ID="btnSyncResources" runat="server" Text="Sync Resources" OnClick="btnSyncResources_Click" />
<asp:Label ID="lblSyncMessage" runat="server" Visible="false" />
<asp:GridView ID="gvUserManuals" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Url" HeaderText="Brukermanual" />
  </Columns>
</asp:GridView>
</asp:Content>
