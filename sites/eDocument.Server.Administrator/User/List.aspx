<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.User.List" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="lblMessage" runat="server" />
<asp:ObjectDataSource ID="dsUsers" runat="server" TypeName="eDocument.Server.Administrator.User.List" SelectMethod="GetData" />
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false" DataSourceID="dsUsers" OnRowCommand="grid_OnRowCommand">
  <Columns>
    <asp:BoundField DataField="Username" HeaderText="Brukernavn" />
    <asp:BoundField DataField="DisplayName" HeaderText="Navn" />
    <asp:BoundField DataField="Email" HeaderText="E-post" />
    <asp:TemplateField HeaderText="Roller">
      <ItemTemplate><%# eDocument.Server.Administrator.User.List.ConvertToDisplayFriendlyRoles(Eval("Roles")) %></ItemTemplate>
    </asp:TemplateField>
    <asp:TemplateField>
      <ItemTemplate><asp:Button ID="btnRevokeAccess" runat="server" Text="Fjern" CommandArgument='<%# Eval("Id") %>' OnCommand="btnRevokeAccess_OnClick" /></ItemTemplate>
    </asp:TemplateField>
  </Columns>
</asp:GridView>
<asp:HyperLink ID="lnkInvite" runat="server" NavigateUrl="~/User/Invite.aspx" Text="Inviter bruker" />
<asp:Panel ID="pnlWarn" runat="server" Visible="false">
Fjerne brukerens tilgang til kunden?
<asp:Button ID="btnConfirmRemoveUser" runat="server" Text="Fjern" OnClick="btnConfirmRemoveUser_OnClick" />
<asp:Button ID="btnAbortRemoveUser" runat="server" Text="Avbryt" OnClick="btnCancelRmoveUser_OnClick" />
</asp:Panel>
</asp:Content>
