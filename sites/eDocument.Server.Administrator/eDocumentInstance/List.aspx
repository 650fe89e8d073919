<%@ Page Language="C#" AutoEventWireup="true" Inherits="eDocument.Server.Administrator.eDocumentInstance.List" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>List</title></head>
<body>
<form id="Form1" runat="server">
<asp:DataGrid ID="dgInstances" runat="server" AutoGenerateColumns="false" AllowSorting="true">
  <Columns>
    <asp:BoundColumn DataField="eDocumentTemplateID" Visible="false" />
    <asp:BoundColumn DataField="Name" HeaderText="Skjema" SortExpression="Name" />
    <asp:BoundColumn DataField="FormID" HeaderText="Skjema-ID" SortExpression="FormID" />
    <asp:BoundColumn DataField="SubmittedInstanceCount" HeaderText="Innsendt" SortExpression="SubmittedInstanceCount" />
    <asp:ButtonColumn CommandName="Details" Text="Detaljer" />
  </Columns>
</asp:DataGrid>
<asp:Label ID="lblMessage" runat="server" />
</form>
</body>
</html>
