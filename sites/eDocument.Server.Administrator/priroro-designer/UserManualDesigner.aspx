<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.priroro_designer.UserManualDesigner" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<div id="divNoLicense" runat="server">Lisensen omfatter ikke designer.</div>
<div id="root" runat="server">
<asp:Literal ID="litHeader" runat="server" />
<asp:Repeater ID="repeaterGroups" runat="server" OnItemDataBound="repeaterGroups_OnItemDataBound" OnItemCommand="repeaterGroups_ItemCommand">
  <ItemTemplate>
    <asp:Label ID="lblGroupRowId" runat="server" Visible="false" Text='<%# Eval("GroupId") %>' />
    <h3><%# Eval("GroupTitle") %></h3>
    <asp:Repeater ID="repeaterSections" runat="server" OnItemDataBound="repeaterSections_OnItemDataBound" OnItemCommand="repeaterSections_ItemCommand">
      <ItemTemplate><h4><%# Eval("SectionTitle") %></h4><div><%# Eval("SectionBody") %></div></ItemTemplate>
    </asp:Repeater>
  </ItemTemplate>
</asp:Repeater>
</div>
</asp:Content>
