<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Xsl.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="gridXsl" runat="server" AutoGenerateColumns="false" EmptyDataText="Ingen XSL.">
  <Columns>
    <asp:BoundField DataField="Name" HeaderText="Navn" />
    <asp:BoundField DataField="Comment" HeaderText="Kommentar" />
    <asp:CheckBoxField DataField="HasParams" HeaderText="Parametre" />
    <asp:BoundField DataField="CreatedOn" HeaderText="Opprettet" />
  </Columns>
</asp:GridView>
</asp:Content>
