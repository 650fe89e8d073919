<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Resources.Edit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblHeader" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
Språk: <asp:DropDownList ID="ddlCultures" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCultures_OnSelectedIndexChanged" /><br />
<asp:GridView ID="gvResourceKeys" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="Key" HeaderText="Nøkkel" />
    <asp:BoundField DataField="BaseValue" HeaderText="Standardtekst" />
    <asp:BoundField DataField="CustomerValue" HeaderText="Egen tekst" />
  </Columns>
</asp:GridView>
</asp:Content>
