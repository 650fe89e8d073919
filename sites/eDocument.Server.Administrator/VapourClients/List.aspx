<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.VapourClients.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Button ID="btnCreate" runat="server" Text="Create" OnClick="btnCreate_OnClick" />
<asp:Label ID="lblMessage" runat="server" />
<asp:ObjectDataSource ID="dsClients" runat="server" TypeName="eDocument.Server.Administrator.VapourClients.List" SelectMethod="GetData" />
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false" OnRowDataBound="grid_OnRowDataBound" DataSourceID="dsClients">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/VapourClients/Edit.aspx?id={0}" HeaderText="Mottak" />
    <asp:BoundField DataField="Status" HeaderText="Status" />
    <asp:BoundField DataField="ConnectedClientInfo" HeaderText="Klient" />
    <asp:BoundField DataField="SubscriptionCount" HeaderText="Skjema" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnDisconnect" runat="server" Text="Koble fra" CommandArgument='<%# Eval("Id") %>' OnCommand="btnDisconnect_OnCommand" /></ItemTemplate></asp:TemplateField>
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnRemove" runat="server" Text="Slett" CommandArgument='<%# Eval("Id") %>' OnCommand="btnRemove_OnCommand" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
</asp:Content>
