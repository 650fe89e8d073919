<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.SuperUser.NewCustomers" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="grid" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundField DataField="CustomerName" HeaderText="Organisasjon" />
    <asp:BoundField DataField="CreatedByUserMail" HeaderText="Opprettet av" />
    <asp:BoundField DataField="CreatedOn" HeaderText="Opprettet" />
    <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnVerify" runat="server" Text="Verifiser" CommandArgument='<%# Eval("CustomerId") %>' OnCommand="btnVerify_OnCommand" /></ItemTemplate></asp:TemplateField>
  </Columns>
</asp:GridView>
</asp:Content>
