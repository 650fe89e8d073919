<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.SuperUser.LicenseChangeRequests" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="CustomerName" DataNavigateUrlFields="RequestId" DataNavigateUrlFormatString="~/SuperUser/ProcessLicenseChangeRequest.aspx?requestId={0}" HeaderText="Organisasjon" />
    <asp:BoundField DataField="AdminUserEmail" HeaderText="Bruker" />
    <asp:BoundField DataField="InstallationType" HeaderText="Installasjon" />
    <asp:BoundField DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnRemove" runat="server" Text="Fjern" CommandArgument='<%# Eval("RequestId") %>' OnCommand="btnRemove_OnCommand" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
</asp:Content>
