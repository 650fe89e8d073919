<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.Search" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Search: <asp:TextBox ID="txtSearch" runat="server" /><br />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:DataGrid ID="dgTemplates" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:TemplateColumn HeaderText="Skjema"><ItemTemplate><a href='Details.aspx?eDocumentTemplateID=<%# Eval("[eDocumentTemplateID]") %>'><%# Eval("[Name]") %></a></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Kortnavn"><ItemTemplate><%# Eval("[ShortName]") %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Skjema-ID"><ItemTemplate><%# Eval("[FormID]") %></ItemTemplate></asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Versjon"><ItemTemplate><%# Eval("[Version]") %></ItemTemplate></asp:TemplateColumn>
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</asp:Content>
