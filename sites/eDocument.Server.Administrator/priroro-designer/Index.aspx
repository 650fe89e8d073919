<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.priroro_designer.Index" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divNoLicense" runat="server">Lisensen omfatter ikke designer.</div>
<div id="root" runat="server">
Vis: <asp:RadioButtonList ID="rblFilterTable" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rbl_SelectedIndexChanged">
  <asp:ListItem Value="customer" Text="Egne skjema" />
  <asp:ListItem Value="all" Text="Alle" />
  <asp:ListItem Value="superadmin" Text="Låst av superbruker" />
</asp:RadioButtonList>
<table>
<asp:Repeater ID="repTemplate" runat="server">
  <HeaderTemplate><tr><th>Skjema</th><th>Skjema-ID</th><th>Status</th><th>Versjon</th><th>Sist endret</th><th>Endret av</th></tr></HeaderTemplate>
  <ItemTemplate><tr data-id='<%# Eval("ID") %>' data-action='<%# Eval("RowAction") %>'><td><%# Eval("Title") %></td><td><%# Eval("Formid") %></td><td><%# Eval("Status") %></td><td><%# Eval("Version") %></td><td><%# Eval("LastChanged") %></td><td><%# Eval("LastChangedBy") %></td></tr></ItemTemplate>
</asp:Repeater>
</table>
</div>
</asp:Content>
