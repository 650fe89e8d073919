<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.ConsumerOnEDocumentTemplateCategory.List" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>List</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgConsumerOnEDocumentTemplateCategory" runat="server" AutoGenerateColumns="false">
  <Columns>
    <asp:BoundColumn DataField="ConsumerOnEDocumentTemplateCategoryID" Visible="false" />
    <asp:BoundColumn DataField="Caption" HeaderText="Tittel" />
    <asp:BoundColumn DataField="ConsumerName" HeaderText="Kunde" />
    <asp:BoundColumn DataField="eDocumentTemplateCategoryName" HeaderText="Kategori" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
    <asp:ButtonColumn CommandName="Edit" Text="Endre" />
    <asp:ButtonColumn CommandName="Delete" Text="Slett" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
