<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.Consumer.PendingInvitations" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="gvPendingInvitationsAdminInitiated" runat="server" AutoGenerateColumns="false" OnRowCommand="gvPendingInvitationsAdminInitiated_OnRowCommand" DataKeyNames="Id">
  <Columns>
    <asp:TemplateField HeaderText="E-post"><ItemTemplate><%# Eval("invitation.Email") %></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="Roles" HeaderText="Roller" />
    <asp:TemplateField HeaderText="Invitert av"><ItemTemplate><%# Eval("adminUser.Email") %></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Sendt"><ItemTemplate><%# Eval("invitation.CreatedOn") %></ItemTemplate></asp:TemplateField>
    <asp:ButtonField CommandName="Remove" Text="Slett" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblIngenSendtInternt" runat="server" Visible="false" Text="Ingen invitasjoner sendt." />
<asp:GridView ID="gvPendingInvitationsUserInitiated" runat="server" AutoGenerateColumns="false" OnRowCommand="gvPendingInvitationsUserInitiated_OnRowCommand" DataKeyNames="Id">
  <Columns>
    <asp:TemplateField HeaderText="E-post"><ItemTemplate><%# Eval("invitation.Email") %></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Navn"><ItemTemplate><%# Eval("adminUser.DisplayName") %></ItemTemplate></asp:TemplateField>
    <asp:TemplateField HeaderText="Sendt"><ItemTemplate><%# Eval("invitation.CreatedOn") %></ItemTemplate></asp:TemplateField>
    <asp:ButtonField CommandName="Open" Text="Behandle" />
  </Columns>
</asp:GridView>
<asp:Label ID="lblIngenForespurtEksternt" runat="server" Visible="false" Text="Ingen forespørsler om tilgang." />
</asp:Content>
