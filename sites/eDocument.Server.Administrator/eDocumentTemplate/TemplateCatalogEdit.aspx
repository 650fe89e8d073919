<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentTemplate.TemplateCatalogEdit" MasterPageFile="~/Site.Master" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
Template Catalog Name: <asp:TextBox ID="txtTemplateCatalogName" runat="server" /><br />
<asp:RequiredFieldValidator ID="requiredName" runat="server" ControlToValidate="txtTemplateCatalogName" ErrorMessage="*" />
<asp:Button ID="btnSave" runat="server" Text="Save" OnClick="btnSave_OnClick" />
<asp:CheckBox ID="checkIsSharedWithSeveral" runat="server" Text="Delt med flere" /><br />
<asp:GridView ID="gvTemplatesOnCatalog" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvTemplatesOnCatalog_OnRowDataBound">
  <Columns>
    <asp:BoundField DataField="templateId" HeaderText="Id" />
    <asp:TemplateField><ItemTemplate><asp:CheckBox ID="chkRow" runat="server" /><asp:HiddenField ID="category" runat="server" Value='<%# Eval("categoryName") %>' /></ItemTemplate></asp:TemplateField>
    <asp:BoundField DataField="templateName" HeaderText="Skjema" />
    <asp:BoundField DataField="formId" HeaderText="Skjema-ID" />
    <asp:BoundField DataField="categoryName" HeaderText="Kategori" />
  </Columns>
</asp:GridView>
<asp:Button ID="Button2" runat="server" Text="Lagre" OnClick="btnSave_OnClick" />
</asp:Content>
