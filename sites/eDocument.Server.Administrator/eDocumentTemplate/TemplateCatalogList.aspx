<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.TemplateCatalogList" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Template Catalog Name: <asp:TextBox ID="txtTemplateCatalogName" runat="server" /><br />
<asp:Button ID="btnCreateTemplateCatalog" runat="server" Text="Create Template Catalog" OnClick="btnCreateTemplateCatalog_Click" />
<asp:RequiredFieldValidator ID="requiredName" runat="server" ControlToValidate="txtTemplateCatalogName" ErrorMessage="*" />
<asp:Label ID="lblMessage" runat="server" />
<asp:GridView ID="gvTemplateCatalogList" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:HyperLinkField DataTextField="Name" DataNavigateUrlFields="Id" DataNavigateUrlFormatString="~/eDocumentTemplate/TemplateCatalogEdit.aspx?templateCatalogId={0}" HeaderText="Katalog" />
    <asp:BoundField DataField="Number" HeaderText="Skjema" />
  </Columns>
</asp:GridView>
</asp:Content>
